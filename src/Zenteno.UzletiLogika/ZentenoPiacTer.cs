using System;
using Zenteno.UzletiLogika.Exceptions;

namespace Zenteno.UzletiLogika
{
    /// <summary>
    /// Raised once for each buyer chosen in AjandekOsztas, after that buyer's gifts are added.
    /// </summary>
    public delegate void AjandekJelzo(Vasarlo vasarlo);
    public class ZentenoPiacTer
    {
        /// <summary> A ZentenoPiacTer osztály tartalmazza az eladók és vásárlók láncolt listáit. 
        /// Itt jelenik meg a zenteno Ajándék termék logikája </summary>
        public LancoltLista<Elado> Eladok { get; set; }
        public LancoltLista<Vasarlo> Vasarlok { get; set; }
        public event AjandekJelzo meglepitKapott;

        private Random r;

        /// <summary>
        /// Default konstruktor
        /// </summary>
        public ZentenoPiacTer()
        {
            Eladok = new LancoltLista<Elado>();
            Vasarlok = new LancoltLista<Vasarlo>();
            r = new Random();
        }

        /// <summary>
        /// A metódus hatására a megadott névvel létrehozott termék felvételre kerül a megadott nevű elad által árult termékek láncoltlistájába. Amennyiben nem létezik a megadott nevű eladó, hibát dob.
        /// </summary>
        /// <param name="termek">Egy létrehozott termék.</param>
        /// <param name="eladoneve">Egy létező eladó neve.</param>
        /// <exception cref="Exceptions.NemLetezoObjektumException">Ha nem létezik a megadott nevű eladó.</exception>
        public void UjTermeketRegisztral(Termek termek, string eladoneve)
        {
            // The lookup throws NemLetezoObjektumException for an unknown name. Products are kept
            // in name order.
            Elado elado = NevSzerintKeresEladot(eladoneve);
            if (elado != null)
            {
                elado.TermekLista.RendezettenBeszur(termek);
            }
            else
                throw new Exceptions.NemLetezoObjektumException("Nem létezik " + eladoneve + " nevű eladó!");
        }

        /// <summary>
        /// Lebonyolít egy tranzakciót. utána pedig a megadott számokkal értékeli a cserébe
        /// </summary>
        /// <param name="eladoneve">eladó neve</param>
        /// <param name="vasarloneve">vásárló neve</param>
        /// <param name="termekneve">termek neve</param>
        /// <param name="eladoErtekeles">e1-5</param>
        /// <param name="vevoErtekeles">v1-5</param>
        public void Vasarlas(string eladoneve, string vasarloneve, string termekneve, int eladoErtekeles, int vevoErtekeles)
        {
            // All three lookups throw for an unknown name, so nothing changes unless seller, buyer
            // and product all exist. The seller is looked up first.
            Elado elado = NevSzerintKeresEladot(eladoneve);
            Vasarlo vasarlo = NevSzerintKeresVasarlot(vasarloneve);
            Termek termek = NevSzerintKeresTermeket(termekneve, elado);
            if (vasarlo != null && elado != null && termek != null)
            {
                // The same Termek instance moves: it is added to the buyer first, then removed
                // from the seller, where TorolElem finds it by reference.
                vasarlo.TermekLista.RendezettenBeszur(termek);
                elado.TermekLista.TorolElem(termek);

                elado.EladottTermekekDarabszama += 1;
                vasarlo.VasaroltTermekekDarabszama += 1;

                // Ratings come last, so an out-of-range rating throws after the product has moved
                // and both counters have grown.
                elado.Ertekel(eladoErtekeles);
                vasarlo.Ertekel(vevoErtekeles);
            }
        }

        /// <summary>
        /// Színezve kiírja a konzolra az eladóknál levő és a vásárlók által megvett termékeket.
        /// </summary>
        public void MindenArutKilistaz()
        {
            Console.ForegroundColor = ConsoleColor.DarkGreen;
            Console.WriteLine("\n----------Eladóknál levő termékek----------");
            // The color is reset after each header so product lines print in the default color.
            Console.ResetColor();
            foreach (Elado item in Eladok)
            {
                Console.ForegroundColor = ConsoleColor.DarkMagenta;
                Console.WriteLine("\n{0} termékei: \n", item.Nev);
                Console.ResetColor();
                foreach (Termek item1 in item.TermekLista)
                {
                    if (item1 != null)
                    {
                        Console.WriteLine(item1.ToString());
                    }
                }
            }

            Console.ForegroundColor = ConsoleColor.DarkGreen;
            Console.WriteLine("\n----------Vásárlók által megvett termékek----------");
            Console.ResetColor();
            foreach (Vasarlo item in Vasarlok)
            {
                Console.ForegroundColor = ConsoleColor.DarkMagenta;
                Console.WriteLine("\n{0} termékei: \n", item.Nev);
                Console.ResetColor();
                foreach (Termek item1 in item.TermekLista)
                {
                    if (item1 != null)
                    {
                        Console.WriteLine(item1.ToString());
                    }
                }
            }

        }

        /// <summary>
        /// A metodus thishez egy eladot ad vissza. Megkeresi a megadot nevu eladot.
        /// </summary>
        /// <param name="eladoneve">Egy létező eladó neve..</param>
        /// <returns> Az elado osztaly referenciaja</returns>
        /// <exception cref="NemLetezoObjektumException"> ha nem letezik a megadott nevu eladot nem tudja visszaadni dob egy hibat</exception>
        public Elado NevSzerintKeresEladot(string eladoneve)
        {
            return Eladok.KeresNevSzerint(eladoneve);
        }

        /// <summary>
        /// A metodus thishez egy vasarlot ad vissza. Megkeresi a megadot nevu vasarlot. Amennyiben ilyennel nem rendelkezunk hibat dob
        /// </summary>
        /// <param name="vasarloneve">Egy létező vásárló neve..</param>
        /// <returns> a keresett vasarlo osztaly referenciaja</returns>
        /// <exception cref="NemLetezoObjektumException"> ha nem letezik a megadott nevu vasarlo nem tudja visszaadni dob egy hibat</exception>
        public Vasarlo NevSzerintKeresVasarlot(string vasarloneve)
        {
            return Vasarlok.KeresNevSzerint(vasarloneve);
        }

        /// <summary>
        /// Megkeresi az adott eladó adott termékét, és visszaadja a termék referenciáját, vagy hibát dob. 
        /// </summary>
        /// <param name="termekneve">Egy létező termék neve.</param>
        /// <param name="elado">Egy létező eladó referenciája.</param>
        /// <returns>Termek tipusu elemet ad vissza</returns>
        public Termek NevSzerintKeresTermeket(string termekneve, Elado elado)
        {
            // elado must not be null; Vasarlas passes a seller returned by the name lookup.
            return elado.TermekLista.KeresNevSzerint(termekneve);
        }

        /// <summary>
        /// Az ajándékok elosztását számoló alprogram.
        /// </summary>
        /// <remarks>Visszalépéses kereséssel választja ki azokat a vásárlókat, akiknek értékeléseinek összege nem haladja meg az ajándékok számát,
        /// és akik a legtöbb terméket vásárolták. Minden kiválasztott vásárló az értékelésével megegyező számú ajándékot kap. Ha marad ajándék, hibát dob.
        /// </remarks>
        /// <param name="ajandekokSzama">Egy egész szám, amely meghatározza, hogy hány darab ajándékot kell kiosztani.</param>
        /// <exception cref="MaradtMegAjandekException">Ha marad meg ajándék amikor az összes lehetőséget végignéztük.</exception>
        public void AjandekOsztas(int ajandekokSzama)
        {
            // A 0-1 knapsack solved by backtracking. The capacity is ajandekokSzama, a buyer's
            // weight is Ertekeles and its value is VasaroltTermekekDarabszama. E holds the current
            // choice and OPT the best one. Index i is the buyer at position i of Vasarlok.
            bool[] E = new bool[Vasarlok.ListaHossza];
            bool[] OPT = new bool[Vasarlok.ListaHossza];

            // BackTrack indexes E[0] at once, so an empty buyer list skips it; then any positive
            // ajandekokSzama ends in the exception below.
            if (E.Length > 0)
                BackTrack(0, ref E, ref OPT, ajandekokSzama);       //backtrack implementacio

            for (int i = 0; i < OPT.Length; i++)
            {
                if (OPT[i])
                {
                    Vasarlo item = Vasarlok.KeresIndex(i);
                    // Each chosen buyer gets Ertekeles gifts appended at the end of its list,
                    // priced 2000 to 10000 (Next excludes 10001). Names restart at Ajándék0 on
                    // every call.
                    for (int j = 0; j < item.Ertekeles; j++)
                    {                                         //az ajandekok szama az ertekeles fuggvenye
                        item.TermekLista.VegereBeszur(new Termek($"Ajándék{j}", Kategoriak.Ajandek, r.Next(2000, 10001)));
                        ajandekokSzama--;
                    }
                    if (meglepitKapott != null)
                    {
                        meglepitKapott.Invoke(item);
                    }
                }
            }

            // Thrown only after gifts are handed out and events raised. Example: ratings 1 and 2
            // with 4 gifts select both buyers and use 3 gifts, giving "Megmaradt 1 db ajándék".
            if (ajandekokSzama > 0)
            {
                throw new MaradtMegAjandekException($"Megmaradt {ajandekokSzama} db ajándék");
            }
        }
        //ertek -> vasarolt termekek darabszama, suly -> ertekeles
        //E: 0-1 vektor a kivalasztott vasarlokrol
        public double OsszSuly(bool[] E)
        {
            double suly = 0;
            for (int i = 0; i < E.Length; i++)
            {
                if (E[i])
                {
                    suly += Vasarlok.KeresIndex(i).Ertekeles;
                }
            }
            return suly;
        }
        public double OsszErtek(bool[] E)
        {
            double ertek = 0;
            for (int i = 0; i < E.Length; i++)
            {
                if (E[i])
                {
                    ertek += Vasarlok.KeresIndex(i).VasaroltTermekekDarabszama;
                }
            }
            return ertek;
        }
        /// <summary>
        /// Feasibility: the ratings of all buyers marked in E must fit in ajandekokSzama.
        /// </summary>
        public bool Fk(int szint, bool[] E, int ajandekokSzama)     //a sulyok osszege nem haladhatja meg az ajandekok szamat
        {
            return OsszSuly(E) <= ajandekokSzama;
        }
        /// <summary>
        /// Optimistic estimate for the levels after szint. Each later buyer counts if its rating
        /// alone fits beside the current weight, without adding the other later buyers' ratings.
        /// </summary>
        public int Fb(int szint, bool[] E, int ajandekokSzama)
        {
            int ertek = 0;
            for (int i = szint + 1; i < Vasarlok.ListaHossza; i++)
            {
                if (OsszSuly(E) + Vasarlok.KeresIndex(i).Ertekeles <= ajandekokSzama)
                {
                    ertek += Vasarlok.KeresIndex(i).VasaroltTermekekDarabszama;
                }
            }
            return ertek;
        }
        public void BackTrack(int szint, ref bool[] E, ref bool[] OPT, int ajandekokSzama)      //backTrack fuggveny, optimalizalt
        {
            // At each level "selected" is tried before "not selected".
            for (int i = 0; i < 2; i++)         //vagyis 0 es 1
            {
                if (i == 0)
                {
                    E[szint] = true;
                }
                else
                {
                    E[szint] = false;
                }
                if (Fk(szint, E, ajandekokSzama))      //folytathato -> ha lehetseges
                {
                    if (szint == Vasarlok.ListaHossza - 1)     //szint==n-1 levelnel vagyunk -> optimum ellenorzese
                    {
                        // Strictly greater, so among equal totals the first leaf found is kept,
                        // which favors selecting earlier buyers. An empty OPT is worth 0, so
                        // choices worth 0 never replace it.
                        if (OsszErtek(E) > OsszErtek(OPT))
                        {
                            for (int j = 0; j < E.Length; j++)
                            {
                                OPT[j] = E[j];
                            }
                        }
                    }
                    else
                    {
                        // Descends only if the current value plus the estimate could beat the best
                        // so far.
                        if (OsszErtek(E) + Fb(szint, E, ajandekokSzama) > OsszErtek(OPT))
                        {
                            BackTrack(szint + 1, ref E, ref OPT, ajandekokSzama);
                        }
                    }
                }
            }
        }


    }
}
