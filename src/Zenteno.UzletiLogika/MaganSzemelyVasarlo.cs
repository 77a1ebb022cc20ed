/*
 * Private-person buyer whose contact person is its own name and whose tax number must be ten
 * numeric characters, checked in the constructor.
 */
using Zenteno.UzletiLogika.Exceptions;
using Zenteno.UzletiLogika.Interfaces;

namespace Zenteno.UzletiLogika
{
    public class MaganSzemelyVasarlo : Vasarlo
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

        public MaganSzemelyVasarlo(string nev,string adoszam) : base(nev)
        {
            kontaktszemely = Nev;
            // An invalid tax number aborts construction with NemLehetIlyetMegadniException, so
            // every created instance holds a number that passed ValidAdoSzam.
            if (ValidAdoSzam(adoszam))
            {
                this.adoszam = adoszam;
            }
            else
            {
                throw new NemLehetIlyetMegadniException("Érvénytelen adószám formátum!");
            }
        }

        /// <summary>
        /// Length must be exactly 10 before any character is read; then each character must satisfy
        /// char.IsNumber, which also accepts non-ASCII Unicode digits.
        /// </summary>
        public override bool ValidAdoSzam(string megadottszam)
        {
            byte i = 0;

            if (megadottszam.Length != 10)
            {
                return false;
            }

            else
            {
                while (i < 10 && char.IsNumber(megadottszam[i]))
                {
                    i++;
                }
                return i >= 10;
            }
        }
    }
}
