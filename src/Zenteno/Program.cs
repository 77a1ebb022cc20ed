/*
 * Builds a sample marketplace in Main and drives it end to end: sellers are added to Eladok,
 * products are registered under a seller's name, buyers are added to Vasarlok, and purchases then
 * name the seller, buyer and product by string. Calls meant to fail sit in try blocks that print
 * the exception message. The calls expected to succeed run without try, so any exception there
 * ends the program. A gift handler is subscribed just before AjandekOsztas, and MindenArutKilistaz
 * runs before the purchases and again at the end.
 */
using System;
using Zenteno.UzletiLogika;
using Zenteno.UzletiLogika.Exceptions;

namespace Zenteno
{
    class Program
    {

        /// <summary>
        /// Handler attached to meglepitKapott in Main, so its signature must stay compatible with
        /// the AjandekJelzo delegate; it only writes the given buyer's Nev to the console.
        /// </summary>
        public static void AjandekErtesito(Vasarlo vasarlo)
        {
            Console.WriteLine("A " + vasarlo.Nev + " nevű vásárló ajándékot kapott!");
        }

        static void Main(string[] args)
        {
            ZentenoPiacTer piactér = new ZentenoPiacTer();


            // Sellers are added first because every later UjTermeketRegisztral and Vasarlas call
            // refers to a seller by this same string, so the spelling here, accents included, must
            // match those calls.
            piactér.Eladok.RendezettenBeszur(new MaganSzemelyElado("Tímea"));
            piactér.Eladok.RendezettenBeszur(new MaganSzemelyElado("Lili"));
            piactér.Eladok.RendezettenBeszur(new MaganSzemelyElado("Péter"));
            piactér.Eladok.RendezettenBeszur(new CegElado("Tulipán Kft.", "Diána"));
            piactér.Eladok.RendezettenBeszur(new CegElado("Állatfarm Zrt.", "Dániel"));
            piactér.Eladok.RendezettenBeszur(new CegElado("Csettegő Kft.", "Sándor"));

            //false esetek

            try
            {
                // "Aladdin" is not among the six sellers added above, which is the case the
                // NemLetezoObjektumException catch covers.
                piactér.UjTermeketRegisztral(new Termek("csodalámpa", Kategoriak.HazUCS, 12345), "Aladdin");    //itt az "aladdin" nem létezik
            }
            catch (NemLetezoObjektumException e){
                Console.WriteLine(e.Message);
            }


            //true esetek

            piactér.UjTermeketRegisztral(new Termek("síruha", Kategoriak.Ruházat, 9999), "Tímea");
            piactér.UjTermeketRegisztral(new Termek("babaruhák", Kategoriak.Ruházat, 4700), "Tímea");
            piactér.UjTermeketRegisztral(new Termek("szőnyeg", Kategoriak.Lakberendezés, 28000), "Tímea");
            piactér.UjTermeketRegisztral(new Termek("szobabicikli", Kategoriak.Sport, 22500), "Tímea");
            piactér.UjTermeketRegisztral(new Termek("fikusz", Kategoriak.Kert, 6800), "Tímea");

            // Products are grouped by seller name; a name that does not match an added seller
            // would fail here outside any try.
            piactér.UjTermeketRegisztral(new Termek("verseskönyvek", Kategoriak.Hirdetmenyek, 4400), "Lili");
            piactér.UjTermeketRegisztral(new Termek("pelerin", Kategoriak.Ruházat, 2500), "Lili");
            piactér.UjTermeketRegisztral(new Termek("tankönyvek", Kategoriak.Hirdetmenyek, 2300), "Lili");

            piactér.UjTermeketRegisztral(new Termek("sarokcsiszoló", Kategoriak.Szerszamok, 9900), "Péter");
            piactér.UjTermeketRegisztral(new Termek("körfűrész", Kategoriak.Szerszamok, 17000), "Péter");
            piactér.UjTermeketRegisztral(new Termek("ütvefúró", Kategoriak.Szerszamok, 36000), "Péter");
            piactér.UjTermeketRegisztral(new Termek("csavarhúzókészlet", Kategoriak.Szerszamok, 14000), "Péter");
            piactér.UjTermeketRegisztral(new Termek("esztergagép", Kategoriak.Szerszamok, 43000), "Péter");
            piactér.UjTermeketRegisztral(new Termek("köszörű", Kategoriak.Szerszamok, 25000), "Péter");

            piactér.UjTermeketRegisztral(new Termek("bambusz", Kategoriak.Kert, 3350), "Tulipán Kft.");
            piactér.UjTermeketRegisztral(new Termek("málnabokor", Kategoriak.Kert, 1200), "Tulipán Kft.");
            piactér.UjTermeketRegisztral(new Termek("orchidea", Kategoriak.Kert, 900), "Tulipán Kft.");
            piactér.UjTermeketRegisztral(new Termek("leander", Kategoriak.Kert, 4800), "Tulipán Kft.");

            piactér.UjTermeketRegisztral(new Termek("kiscica", Kategoriak.Halak_allatok, 3000), "Állatfarm Zrt.");
            piactér.UjTermeketRegisztral(new Termek("kiskacsa", Kategoriak.Halak_allatok, 1100), "Állatfarm Zrt.");
            piactér.UjTermeketRegisztral(new Termek("tengerimalac", Kategoriak.Halak_allatok, 999999), "Állatfarm Zrt.");
            piactér.UjTermeketRegisztral(new Termek("bárány", Kategoriak.Halak_allatok, 7480), "Állatfarm Zrt.");
            piactér.UjTermeketRegisztral(new Termek("naposcsibe", Kategoriak.Halak_allatok, 800), "Állatfarm Zrt.");

            piactér.UjTermeketRegisztral(new Termek("robogó", Kategoriak.Jarmu, 23000), "Csettegő Kft.");
            piactér.UjTermeketRegisztral(new Termek("kistraktor", Kategoriak.Jarmu, 34000), "Csettegő Kft.");


            try
            {
                // This buyer goes through VegereBeszur rather than RendezettenBeszur. Its second
                // argument has 17 digits, against 10 for the private buyers below, and the
                // NemLehetIlyetMegadniException catch covers its rejection.
                piactér.Vasarlok.VegereBeszur(new MaganSzemelyVasarlo("Kata", "12345678910111213")); //nagyobb számot ad meg
            }
            catch (NemLehetIlyetMegadniException e)
            {
                Console.WriteLine(e.Message);
            }

            piactér.Vasarlok.RendezettenBeszur(new MaganSzemelyVasarlo("Zsuzsa", "8476329511"));
            piactér.Vasarlok.RendezettenBeszur(new MaganSzemelyVasarlo("Richárd", "7216354429"));
            // Company and nonprofit buyers take one more string argument than private buyers, and
            // the nonprofit one also takes a bool.
            piactér.Vasarlok.RendezettenBeszur(new CegVasarlo("Ecseri Kft.", "József", "24563978-1-42"));
            piactér.Vasarlok.RendezettenBeszur(new NonprofitVasarlo("Tanoda Alapítvány", "Nóra", "45789632-2-42", true));

            // ReadLine waits for Enter so each stage's output can be read before the next starts.
            Console.ReadLine();

            // The first listing shows the stock as registered, before any purchase.
            piactér.MindenArutKilistaz();

            Console.ReadLine();


            //csak false-olhat

            try
            {
                // None of "Léna", "Árpád" or "étkészlet" was added above, so this call is expected
                // to fail; both exception types are caught and only their message is printed.
                piactér.Vasarlas("Léna", "Árpád", "étkészlet", 3, 1);
            }
            catch (NemLetezoObjektumException e)
            {
                Console.WriteLine(e.Message);
            }
            catch (NemLehetIlyetMegadniException e)
            {
                Console.WriteLine(e.Message);
            }

            try
            {
                // "István" is not an added seller either, and the last argument is 9 instead of 1,
                // so either catch may apply.
                piactér.Vasarlas("István", "Árpád", "étkészlet", 3, 9);
            }
            catch (NemLetezoObjektumException e)
            {
                Console.WriteLine(e.Message);
            }
            catch (NemLehetIlyetMegadniException e)
            {
                Console.WriteLine(e.Message);
            }



            //CSAK TRUE

            piactér.Vasarlas("Tulipán Kft.", "Zsuzsa", "málnabokor", 3, 4);
            // Every purchase in this group names a seller, a buyer added above and a product
            // registered under that same seller. They run without try, so a mismatched name here
            // stops the program.
            piactér.Vasarlas("Tulipán Kft.", "Zsuzsa", "orchidea", 4, 4);
            piactér.Vasarlas("Tímea", "Tanoda Alapítvány", "fikusz", 2, 2);
            piactér.Vasarlas("Lili", "Tanoda Alapítvány", "verseskönyvek", 1, 2);
            piactér.Vasarlas("Lili", "Tanoda Alapítvány", "tankönyvek", 5, 2);
            piactér.Vasarlas("Tímea", "Ecseri Kft.", "szőnyeg", 4, 1);
            piactér.Vasarlas("Péter", "Ecseri Kft.", "köszörű", 2, 1);
            piactér.Vasarlas("Lili", "Ecseri Kft.", "pelerin", 5, 1);
            piactér.Vasarlas("Tulipán Kft.", "Ecseri Kft.", "bambusz", 1, 1);
            piactér.Vasarlas("Állatfarm Zrt.", "Richárd", "bárány", 4, 1);
            piactér.Vasarlas("Péter", "Richárd", "körfűrész", 5, 1);
            piactér.Vasarlas("Állatfarm Zrt.", "Richárd", "naposcsibe", 4, 1);
            piactér.Vasarlas("Péter", "Richárd", "esztergagép", 4, 1);
            piactér.Vasarlas("Csettegő Kft.", "Richárd", "kistraktor", 1, 1);


            // Subscribing before AjandekOsztas lets the handler see notifications raised during
            // that call; a handler added afterward would miss them.
            piactér.meglepitKapott += new AjandekJelzo(AjandekErtesito); // handler felvétele

            Console.ReadLine();

            try
            {
                // A MaradtMegAjandekException from this call is caught and its message printed, so
                // the final listing still runs.
                piactér.AjandekOsztas(3);
            }
            catch (MaradtMegAjandekException e)
            {
                Console.WriteLine(e.Message);
            }

            Console.ReadLine();

            // The second listing, after the purchases and gift distribution, can be compared with
            // the first.
            piactér.MindenArutKilistaz();

            Console.ReadLine();


        }
    }
}
