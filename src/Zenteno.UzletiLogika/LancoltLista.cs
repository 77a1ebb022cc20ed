/*
 * Singly linked list of named elements with a sentinel head: Fej holds no content and the real
 * elements hang from Fej.Kovetkezo, so front inserts and deletes need no empty-list special case.
 * Elements are added at either end or in name order, found by name or position, removed by
 * identity or index, and enumerated from the first real node. Length is not stored but counted by
 * walking the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Zenteno.UzletiLogika.Exceptions;
using Zenteno.UzletiLogika.Interfaces;

namespace Zenteno.UzletiLogika
{
    /// <summary>
    /// The IZentenoElem constraint gives access to Nev, which the sorted insert and the name search
    /// compare.
    /// </summary>
    public class LancoltLista<T_tipus> : IEnumerable<T_tipus> where T_tipus : IZentenoElem
    {
        private class ListaElem<T1>
        {
            public T1 Tartalom { get; set; }
            public ListaElem<T1> Kovetkezo { get; set; }

            public ListaElem(T1 tartalom)
            {
                Tartalom = tartalom;
                Kovetkezo = null;
            }
            /// <summary>
            /// Used for the sentinel head, whose Tartalom stays default and is never read by the
            /// list operations.
            /// </summary>
            public ListaElem()  //default konstruktor
            {
                Tartalom = default(T1);
                Kovetkezo = null;
            }

            public override string ToString()
            {
                return Tartalom.ToString();
            }
        }

        private ListaElem<T_tipus> Fej { get; set; }

        /// <summary>
        /// Az olyan foreach ciklusokhoz kell, ahol nem általános listát iterálunk.
        /// </summary>
        /// <returns> az enumerátor referenciája</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Visszaadja az enumerator referenciáját
        /// </summary>
        /// <returns></returns>
        public IEnumerator<T_tipus> GetEnumerator()
        {
            // The enumerator receives the first real node, skipping the sentinel; on an empty list
            // that is null and MoveNext returns false at once.
            return new ListaBejaro<T_tipus>(Fej.Kovetkezo);
        }

        public LancoltLista()
        {
            Fej = new ListaElem<T_tipus>();
        }

        /// <summary>
        /// Walks from the first real node on every access, so the cost grows with the list length.
        /// </summary>
        public int ListaHossza
        {
            get
            {
                if (Fej.Kovetkezo == null)
                {
                    return 0;
                }
                else
                {
                    ListaElem<T_tipus> eleje = Fej.Kovetkezo;
                    int i = 1;
                    while (eleje.Kovetkezo != null)
                    {
                        eleje = eleje.Kovetkezo;
                        i++;
                    }
                    return i;
                }
            }
        }

        //lista elejere beszurasnak metodus
        public void ElejereBeszur(T_tipus ujElem)
        {
            // Links the new node before the current first element; on an empty list Fej.Kovetkezo
            // is null and the node becomes the only one.
            ListaElem<T_tipus> ujTeteje = new ListaElem<T_tipus>();
            ujTeteje.Tartalom = ujElem;
            ujTeteje.Kovetkezo = Fej.Kovetkezo;
            Fej.Kovetkezo = ujTeteje;

        }

        //lista vegere beszurasa metodus
        public void VegereBeszur(T_tipus ujElem)
        {
            ListaElem<T_tipus> ujListaElem = new ListaElem<T_tipus>();
            ujListaElem.Tartalom = ujElem;

            // With no elements the node attaches straight to the sentinel; otherwise the loop
            // walks to the last node, a full pass.
            if (Fej.Kovetkezo == null)
            {
                Fej.Kovetkezo = ujListaElem;
            }
            else
            {
                ListaElem<T_tipus> eleje = Fej.Kovetkezo;
                while (eleje.Kovetkezo != null)
                {
                    eleje = eleje.Kovetkezo;
                }
                eleje.Kovetkezo = ujListaElem;
            }
        }

        //rendezetten beszuras nev szerint
        public void RendezettenBeszur(T_tipus ujElem)
        {
            // Keeps names ascending by string CompareTo: the new element goes before the first one
            // whose name is equal or greater, so it lands ahead of existing equal names.
            ListaElem<T_tipus> ujListaElem = new ListaElem<T_tipus>(ujElem);

            if (Fej.Kovetkezo == null)
            {
                Fej.Kovetkezo = ujListaElem;
            }
            else
            {
                if (Fej.Kovetkezo.Tartalom.Nev.CompareTo(ujElem.Nev) == 1 || Fej.Kovetkezo.Tartalom.Nev.CompareTo(ujElem.Nev) == 0)
                {
                    ujListaElem.Kovetkezo = Fej.Kovetkezo;
                    Fej.Kovetkezo = ujListaElem;

                }
                else
                {
                    ListaElem<T_tipus> curr = Fej.Kovetkezo;
                    ListaElem<T_tipus> prev = Fej;
                    // Walks while names are smaller; e.g. with Alma, Korte, inserting Banan stops
                    // at Korte with prev at Alma and links the node between them. If every name is
                    // smaller, curr ends null and the node is appended after prev.
                    while (curr != null && curr.Tartalom.Nev.CompareTo(ujElem.Nev) == -1)
                    {
                        prev = curr;
                        curr = curr.Kovetkezo;
                    }
                    if (curr == null)
                    {
                        prev.Kovetkezo = ujListaElem;
                    }
                    else
                    {
                        ujListaElem.Kovetkezo = curr;
                        prev.Kovetkezo = ujListaElem;
                    }
                }
            }
        }

        //elem torlese, ha nincs ilyen elem hibat dob
        public void TorolElem(T_tipus torlendo)
        {
            ListaElem<T_tipus> prev = Fej;
            ListaElem<T_tipus> curr = Fej.Kovetkezo;

            // Matches with Equals, which for Termek (no override) means the same instance; only
            // the first match is removed, and a missing element throws NemLetezoObjektumException.
            while (curr != null && !curr.Tartalom.Equals(torlendo))
            {
                prev = curr;
                curr = curr.Kovetkezo;
            }

            if (curr != null && curr.Tartalom.Equals(torlendo))
            {
                prev.Kovetkezo = curr.Kovetkezo;
                // Clears the removed node's link so it no longer points into the list.
                curr.Kovetkezo = null;
            }
            else
            {
                throw new NemLetezoObjektumException("Nincs ilyen elem a listában!");
            }
        }

        public void TorolIndex(int index)
        {
            // An index outside 0..length-1, including any index on an empty list, only writes a
            // console message; nothing is thrown.
            if (index >= 0 && index < ListaHossza)
            {
                if (Fej.Kovetkezo == null)
                {
                    Console.WriteLine("Üres a lista!");
                }
                else
                {
                    ListaElem<T_tipus> curr = Fej.Kovetkezo;
                    ListaElem<T_tipus> prev = Fej;
                    int i = 0;
                    // Stops at position index; prev is then its predecessor, the sentinel when
                    // index is 0, and relinking prev skips the node.
                    while (curr.Kovetkezo != null && i != index)
                    {
                        prev = curr;
                        curr = curr.Kovetkezo;
                        i++;
                    }
                    if (prev == Fej)
                    {
                        Fej.Kovetkezo = curr.Kovetkezo;
                    }
                    else
                    {
                        prev.Kovetkezo = curr.Kovetkezo;
                    }
                }

            }
            else
                Console.WriteLine("Nincs ilyen indexű elem!");

        }

        //NevSzerintKeres metodus (1db elem visszaadasa) (NemLetezoObjektumException)
        public T_tipus KeresNevSzerint(string nev)
        {
            ListaElem<T_tipus> curr = Fej.Kovetkezo;

            // Exact, case-sensitive string Equals; returns the first element with that name,
            // otherwise throws NemLetezoObjektumException naming the searched value.
            while (curr != null && !curr.Tartalom.Nev.Equals(nev))
            {
                curr = curr.Kovetkezo;
            }

            if (curr != null)
            {
                return curr.Tartalom;
            }
            throw new NemLetezoObjektumException($"Nincs {nev} nevű objektum!");
        }

        //IndexSzerintKeres metodus (1db elem visszaadasa, ha nincs: default ertek)
        public T_tipus KeresIndex(int index)
        {
            // Zero-based walk; an index past the end returns default, null for reference types,
            // and a negative index stops the loop at once and yields the first element.
            ListaElem<T_tipus> curr = Fej.Kovetkezo;
            int i = 0;
            while (curr != null && i < index)
            {
                curr = curr.Kovetkezo;
                i++;
            }

            if (curr != null)
            {
                return curr.Tartalom;
            }
            return default(T_tipus);
        }

        private class ListaBejaro<T1>:IEnumerator<T1>
        {
            private ListaElem<T1> elsoElem;
            private ListaElem<T1> aktualisElem;

            /// <summary>
            /// Létrehoz egy bejárót az első elem elé, ezért továbbléptetés után onnan indul a Current.
            /// </summary>
            /// <param name="elsoElem">A lista első elemének referenciája.</param>
            public ListaBejaro(ListaElem<T1> elsoElem)
            {
                this.elsoElem = elsoElem;
                this.aktualisElem = null;
            }

            /// <summary>
            /// Visszaadja a bejárt típus aktuális értékét.
            /// </summary>
            public T1 Current
            {
                get { return aktualisElem.Tartalom; }
            }

            object IEnumerator.Current
            {
                get
                {
                    return Current;
                }
            }

            public void Dispose()
            {
                elsoElem = null;
                aktualisElem = null;
            }

            public bool MoveNext()
            {
                // The first MoveNext jumps to elsoElem; later calls follow Kovetkezo, and the
                // result turns false once the walk reaches null.
                if (aktualisElem == null)
                {
                    aktualisElem = elsoElem;
                }
                else
                {
                    aktualisElem = aktualisElem.Kovetkezo;
                }
                return aktualisElem != null;
            }

            public void Reset()
            {
                // Returns to the before-first state, so the next MoveNext starts again from
                // elsoElem.
                aktualisElem = null;
            }

        }
    }
}
