/*
 * Private-person seller: the contact person defaults to the seller's own name, and tax numbers are
 * checked as exactly ten numeric characters.
 */
using Zenteno.UzletiLogika.Interfaces;

namespace Zenteno.UzletiLogika
{
    public class MaganSzemelyElado : Elado
    {
        private string adoszam;
        public override string Adoszam
        {
            get
            {
                return adoszam;
            }
        }

        private string kontaktszemely;
        public override string Kontaktszemely
        {
            get
            {
                return kontaktszemely;
            }
            set
            {
                kontaktszemely = value;
            }
        }

        public MaganSzemelyElado(string nev) : base(nev)
        {
            // Nev is already set by the User constructor, so the name can be copied here.
            kontaktszemely = Nev;
        }

        public override bool ValidAdoSzam(string megadottszam)
        {
            byte i = 0;

            if (megadottszam.Length != 10)
            {
                return false;
            }

            else
            {
                // Stops at the first non-numeric character; reaching 10 means all ten passed, e.g.
                // "1234567890" is valid, "123456789X" is not.
                while (i < 10 && char.IsNumber(megadottszam[i]))
                {
                    i++;
                }
                return i >= 10;
            }
        }
    }
}
