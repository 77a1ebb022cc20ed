using System;

namespace Zenteno.UzletiLogika.Exceptions
{
    /// <summary>
    /// Thrown for a badly formed tax number and for a rating outside 1–5 or beyond capacity.
    /// </summary>
    public class NemLehetIlyetMegadniException:Exception
    {
        /// <summary>
        /// Exception hibakeresés gyorsítása miatt adtam hozzá a kódhoz.  Meghívja a CSharp Exception konstruktorát. A metódus üzenetének nyomására.
        /// </summary>
        /// <param name="uzenet"> Hibaüzenet.</param>
        public NemLehetIlyetMegadniException(string uzenet):base(uzenet)
        {

        }
    }
}
