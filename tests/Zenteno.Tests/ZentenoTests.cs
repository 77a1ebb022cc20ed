/*
 * Runs xUnit tests over the Zenteno marketplace logic: the whole program run, product
 * registration, purchases, tax number validation, listing, lookup, gift distribution, rating
 * arithmetic, the linked list and text descriptions. Every marketplace test builds a fresh market
 * through KisPiacTer, so no state is shared between tests. KonzolKimenet swaps the process-wide
 * console streams and restores them afterwards. Nevek turns a product list into an array of names
 * so whole orderings can be checked with one Assert.Equal.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;
using Zenteno.UzletiLogika;
using Zenteno.UzletiLogika.Exceptions;

namespace Zenteno.Tests
{
    // Egy osztályban, hogy a konzolt átirányító tesztek ne fussanak párhuzamosan.
    public class ZentenoTests
    {
        /// <summary>
        /// Runs the action with standard output captured into a StringWriter and standard input
        /// read from the given text. It returns everything the action printed.
        /// </summary>
        private static string KonzolKimenet(Action muvelet, string bemenet)
        {
            // The original streams are saved so they can be put back. Console.Out and Console.In
            // are global, so other code would otherwise keep writing into this test's buffer.
            TextWriter eredetiKi = Console.Out;
            TextReader eredetiBe = Console.In;
            StringWriter ki = new StringWriter();
            Console.SetOut(ki);
            Console.SetIn(new StringReader(bemenet));
            try
            {
                muvelet();
            }
            finally
            {
                // Restoring inside finally keeps the real console in place even when the action
                // throws, for example when an assertion expects an exception.
                Console.SetOut(eredetiKi);
                Console.SetIn(eredetiBe);
            }
            return ki.ToString();
        }

        /// <summary>
        /// Builds a small fixture: two sellers, two buyers, and three products. Péter gets two
        /// tools, with körfűrész registered before esztergagép, so the tests can check that
        /// registration sorts by name.
        /// </summary>
        private static ZentenoPiacTer KisPiacTer()
        {
            ZentenoPiacTer piacter = new ZentenoPiacTer();
            piacter.Eladok.RendezettenBeszur(new MaganSzemelyElado("Péter"));
            piacter.Eladok.RendezettenBeszur(new CegElado("Állatfarm Zrt.", "Dániel"));
            piacter.Vasarlok.RendezettenBeszur(new MaganSzemelyVasarlo("Richárd", "7216354429"));
            piacter.Vasarlok.RendezettenBeszur(new CegVasarlo("Ecseri Kft.", "József", "24563978-1-42"));
            piacter.UjTermeketRegisztral(new Termek("körfűrész", Kategoriak.Szerszamok, 17000), "Péter");
            piacter.UjTermeketRegisztral(new Termek("esztergagép", Kategoriak.Szerszamok, 43000), "Péter");
            piacter.UjTermeketRegisztral(new Termek("bárány", Kategoriak.Halak_allatok, 7480), "Állatfarm Zrt.");
            return piacter;
        }

        /// <summary>
        /// Uses LINQ Select directly on LancoltLista, so the list must be enumerable as Termek
        /// items in its stored order.
        /// </summary>
        private static string[] Nevek(LancoltLista<Termek> lista)
        {
            return lista.Select(t => t.Nev).ToArray();
        }

        [Fact]
        public void ProgramVegigfutEsAjandekotOszt()
        {
            // Finds the Zenteno assembly's entry point by reflection and invokes it as a static
            // method with an empty argument array.
            MethodInfo main = Assembly.Load("Zenteno").EntryPoint;
            // Six empty lines are supplied as standard input, so any line reads the program makes
            // get blank answers from the buffer instead of the keyboard.
            string kimenet = KonzolKimenet(() => main.Invoke(null, new object[] { new string[0] }), "\n\n\n\n\n\n");
            Assert.Contains("A Ecseri Kft. nevű vásárló ajándékot kapott!", kimenet);
            Assert.Contains("A Richárd nevű vásárló ajándékot kapott!", kimenet);
            Assert.Contains("Megmaradt 1 db ajándék", kimenet);
        }

        [Fact]
        public void UjTermeketRegisztralNevSorrendben()
        {
            ZentenoPiacTer piacter = KisPiacTer();
            // körfűrész was added first, yet esztergagép is expected first, so the seller's list
            // keeps products in name order.
            Assert.Equal(new[] { "esztergagép", "körfűrész" }, Nevek(piacter.NevSzerintKeresEladot("Péter").TermekLista));
            // An unknown seller name must raise NemLetezoObjektumException rather than register
            // the product anywhere.
            Assert.Throws<NemLetezoObjektumException>(() => piacter.UjTermeketRegisztral(new Termek("csodalámpa", Kategoriak.HazUCS, 12345), "Aladdin"));
        }

        [Fact]
        public void AdoszamFormatuma()
        {
            Assert.Equal("8476329511", new MaganSzemelyVasarlo("Zsuzsa", "8476329511").Adoszam);
            Assert.Equal("24563978-1-42", new CegVasarlo("Ecseri Kft.", "József", "24563978-1-42").Adoszam);
            // A private buyer's tax number is accepted as ten digits. These cases fail on too many
            // digits and on a letter.
            Assert.Throws<NemLehetIlyetMegadniException>(() => new MaganSzemelyVasarlo("Kata", "12345678910111213"));
            Assert.Throws<NemLehetIlyetMegadniException>(() => new MaganSzemelyVasarlo("Kata", "847632951a"));
            // Company and nonprofit numbers use the 8-1-2 digit groups joined by hyphens. A short
            // last group, a letter, or a missing hyphen are each rejected.
            Assert.Throws<NemLehetIlyetMegadniException>(() => new CegVasarlo("Ecseri Kft.", "József", "24563978-1-4"));
            Assert.Throws<NemLehetIlyetMegadniException>(() => new NonprofitVasarlo("Tanoda", "Nóra", "4578963a-2-42", true));
            Assert.Throws<NemLehetIlyetMegadniException>(() => new NonprofitVasarlo("Tanoda", "Nóra", "45789632-2042", true));
        }

        [Fact]
        public void VasarlasAtvisziATermeketEsErtekel()
        {
            ZentenoPiacTer piacter = KisPiacTer();
            // The arguments are the seller, buyer, product name, then two ratings. The asserts
            // show that 5 lands on Péter and 2 on Richárd.
            piacter.Vasarlas("Péter", "Richárd", "körfűrész", 5, 2);
            Elado peter = piacter.NevSzerintKeresEladot("Péter");
            Vasarlo richard = piacter.NevSzerintKeresVasarlot("Richárd");
            Assert.Equal(new[] { "esztergagép" }, Nevek(peter.TermekLista));
            Assert.Equal(new[] { "körfűrész" }, Nevek(richard.TermekLista));
            Assert.Equal(1, peter.EladottTermekekDarabszama);
            Assert.Equal(1, richard.VasaroltTermekekDarabszama);
            Assert.Equal(5, peter.Ertekeles);
            Assert.Equal(2, richard.Ertekeles);
            // Each of the seller, buyer, and product must already exist. One unknown name is
            // enough to throw.
            Assert.Throws<NemLetezoObjektumException>(() => piacter.Vasarlas("Léna", "Richárd", "esztergagép", 3, 1));
            Assert.Throws<NemLetezoObjektumException>(() => piacter.Vasarlas("Péter", "Árpád", "esztergagép", 3, 1));
            Assert.Throws<NemLetezoObjektumException>(() => piacter.Vasarlas("Péter", "Richárd", "étkészlet", 3, 1));
            // A rating of 9 is out of the allowed range and is rejected with
            // NemLehetIlyetMegadniException.
            Assert.Throws<NemLehetIlyetMegadniException>(() => piacter.Vasarlas("Péter", "Richárd", "esztergagép", 3, 9));
        }

        [Fact]
        public void MindenArutKilistaz()
        {
            ZentenoPiacTer piacter = KisPiacTer();
            piacter.Vasarlas("Állatfarm Zrt.", "Ecseri Kft.", "bárány", 4, 1);
            // The listing covers buyers as well as sellers: after the purchase, bárány appears
            // under Ecseri Kft.
            string kimenet = KonzolKimenet(piacter.MindenArutKilistaz, "");
            // The expected text uses bare \n separators and lists products in name order.
            Assert.Contains("Péter termékei: \n\nA termék neve: esztergagép, ára: 43000 Ft\nA termék neve: körfűrész, ára: 17000 Ft\n", kimenet);
            Assert.Contains("Ecseri Kft. termékei: \n\nA termék neve: bárány, ára: 7480 Ft\n", kimenet);
        }

        [Fact]
        public void NevSzerintKeres()
        {
            ZentenoPiacTer piacter = KisPiacTer();
            Elado peter = piacter.NevSzerintKeresEladot("Péter");
            Assert.Equal("Péter", peter.Nev);
            Assert.Equal("Ecseri Kft.", piacter.NevSzerintKeresVasarlot("Ecseri Kft.").Nev);
            Assert.Equal(43000, piacter.NevSzerintKeresTermeket("esztergagép", peter).Ar);
            // The message embeds the searched name, as "Nincs Léna nevű objektum!".
            NemLetezoObjektumException hiba = Assert.Throws<NemLetezoObjektumException>(() => piacter.NevSzerintKeresVasarlot("Léna"));
            Assert.Equal("Nincs Léna nevű objektum!", hiba.Message);
        }

        [Fact]
        public void AjandekOsztas()
        {
            ZentenoPiacTer piacter = KisPiacTer();
            piacter.Vasarlas("Péter", "Richárd", "körfűrész", 5, 2);
            piacter.Vasarlas("Péter", "Richárd", "esztergagép", 5, 2);
            piacter.Vasarlas("Állatfarm Zrt.", "Ecseri Kft.", "bárány", 4, 1);
            string ertesitettek = "";
            // The meglepitKapott handler appends each notified buyer's name, recording both who
            // was notified and in what order.
            piacter.meglepitKapott += v => ertesitettek += v.Nev + ";";

            piacter.AjandekOsztas(2);   // a kettő együtt 3 értékelést érne: csak Richárd (2 termék, értékelés 2) fér bele
            Assert.Equal("Richárd;", ertesitettek);
            Vasarlo richard = piacter.NevSzerintKeresVasarlot("Richárd");
            // Gifts are appended after the bought items with running names (Ajándék0, Ajándék1)
            // and the Ajandek category, so index 3 is the second gift.
            Assert.Equal(new[] { "esztergagép", "körfűrész", "Ajándék0", "Ajándék1" }, Nevek(richard.TermekLista));
            Assert.Equal(Kategoriak.Ajandek, richard.TermekLista.KeresIndex(3).Kategoria);
            Assert.Equal(new[] { "bárány" }, Nevek(piacter.NevSzerintKeresVasarlot("Ecseri Kft.").TermekLista));

            // Four more gifts go first to Ecseri Kft., then to Richárd. One gift is left over, and
            // the method throws MaradtMegAjandekException instead of returning quietly.
            MaradtMegAjandekException hiba = Assert.Throws<MaradtMegAjandekException>(() => piacter.AjandekOsztas(4));
            Assert.Equal("Megmaradt 1 db ajándék", hiba.Message);
            Assert.Equal("Richárd;Ecseri Kft.;Richárd;", ertesitettek);

            piacter = KisPiacTer();   // több vásárolt termék kisebb értékeléssel: Richárd kap, nem Ecseri Kft.
            piacter.Vasarlas("Péter", "Richárd", "körfűrész", 5, 1);
            piacter.Vasarlas("Péter", "Richárd", "esztergagép", 5, 1);
            piacter.Vasarlas("Állatfarm Zrt.", "Ecseri Kft.", "bárány", 4, 2);
            ertesitettek = "";
            piacter.meglepitKapott += v => ertesitettek += v.Nev + ";";
            // With two gifts, more purchases outweigh a higher rating here. Richárd is notified,
            // and the leftover still triggers the exception.
            Assert.Throws<MaradtMegAjandekException>(() => piacter.AjandekOsztas(2));
            Assert.Equal("Richárd;", ertesitettek);
        }

        [Fact]
        public void ErtekelesKerekitesEsEladoiBonusz()
        {
            MaganSzemelyVasarlo vasarlo = new MaganSzemelyVasarlo("Zsuzsa", "8476329511");
            // Ratings of 1 and 2 are expected to give 2, which matches their 1.5 average rounded
            // up.
            vasarlo.Ertekel(1);
            vasarlo.Ertekel(2);
            Assert.Equal(2, vasarlo.Ertekeles);
            // Assigning 5 is expected to give 3. That matches adding 5 as another rating:
            // (1+2+5)/3 ≈ 2.67 rounds to 3.
            vasarlo.Ertekeles = 5;
            Assert.Equal(3, vasarlo.Ertekeles);
            Assert.Throws<NemLehetIlyetMegadniException>(() => vasarlo.Ertekel(0));
            Assert.Throws<NemLehetIlyetMegadniException>(() => vasarlo.Ertekel(6));

            MaganSzemelyElado elado = new MaganSzemelyElado("Péter");
            elado.Ertekel(4);
            // At 19 sold items the rating stays 4. At 20 it becomes 5, so a seller bonus starts at
            // that count.
            elado.EladottTermekekDarabszama = 19;
            Assert.Equal(4, elado.Ertekeles);
            elado.EladottTermekekDarabszama = 20;
            Assert.Equal(5, elado.Ertekeles);
        }

        [Fact]
        public void LancoltListaMuveletei()
        {
            LancoltLista<Termek> lista = new LancoltLista<Termek>();
            Termek csettego = new Termek("Csettegő Kft.", Kategoriak.Egyeb, 1);
            lista.RendezettenBeszur(new Termek("Tulipán Kft.", Kategoriak.Egyeb, 1));
            lista.RendezettenBeszur(new Termek("Állatfarm Zrt.", Kategoriak.Egyeb, 1));
            lista.RendezettenBeszur(csettego);
            lista.RendezettenBeszur(new Termek("Zsuzsa", Kategoriak.Egyeb, 1));
            // The expected order puts "Állatfarm Zrt." first, which a plain ordinal comparison of
            // the accented Á against C would not give.
            Assert.Equal(new[] { "Állatfarm Zrt.", "Csettegő Kft.", "Tulipán Kft.", "Zsuzsa" }, Nevek(lista));

            lista.ElejereBeszur(new Termek("zongora", Kategoriak.Egyeb, 1));
            lista.VegereBeszur(new Termek("alma", Kategoriak.Egyeb, 1));
            Assert.Equal(6, lista.ListaHossza);
            Assert.Equal("zongora", lista.KeresIndex(0).Nev);
            Assert.Equal("alma", lista.KeresIndex(5).Nev);
            // Indexing past the end returns null instead of throwing.
            Assert.Null(lista.KeresIndex(6));

            lista.TorolElem(csettego);
            // Removing an item that is no longer present throws NemLetezoObjektumException.
            Assert.Throws<NemLetezoObjektumException>(() => lista.TorolElem(csettego));
            // Index 0 removes zongora. That leaves Állatfarm, Tulipán, Zsuzsa, and alma, so index
            // 3 then removes alma.
            lista.TorolIndex(0);
            lista.TorolIndex(3);
            Assert.Equal(new[] { "Állatfarm Zrt.", "Tulipán Kft.", "Zsuzsa" }, Nevek(lista));
        }

        [Fact]
        public void Leirasok()
        {
            Assert.Equal("A termék neve: bárány, ára: 7480 Ft", new Termek("bárány", Kategoriak.Halak_allatok, 7480).ToString());
            Assert.Equal("A vásárló neve: Richárd, adószáma: 7216354429, értékelése: 0, megvásárolt termékeinek darabszáma: 0",
                new MaganSzemelyVasarlo("Richárd", "7216354429").ToString());
            // A nonprofit description adds its public-benefit status after the purchase count:
            // közhasznú for true, nem közhasznú for false.
            Assert.EndsWith("megvásárolt termékeinek darabszáma: 0, a nonprofit szervezet közhasznú.",
                new NonprofitVasarlo("Tanoda Alapítvány", "Nóra", "45789632-2-42", true).ToString());
            Assert.EndsWith(", a nonprofit szervezet nem közhasznú.", new NonprofitVasarlo("Tanoda Alapítvány", "Nóra", "45789632-2-42", false).ToString());
        }
    }
}
