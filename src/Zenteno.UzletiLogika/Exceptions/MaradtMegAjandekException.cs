using System;

namespace Zenteno.UzletiLogika.Exceptions
{
    /// <summary>
    /// Carries only a message, so the number of remaining gifts travels in the text.
    /// </summary>
    public class MaradtMegAjandekException : Exception
    {
        /// <summary>
        /// Kivétel az ajándékosztásra, amennyiben maradt ki nem osztott ajándék.
        /// Meghívja az Exception konstruktorát a megadott üzenettel.
        /// </summary>
        /// <param name="uzenet"> Hibaüzenet a megmaradt ajándékok számával. </param>
        public MaradtMegAjandekException(string uzenet) : base(uzenet)
        {
        }
    }
}
