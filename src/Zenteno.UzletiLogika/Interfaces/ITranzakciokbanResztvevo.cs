namespace Zenteno.UzletiLogika.Interfaces
{
    /// <summary>
    /// A tranzakciókban részt vevő eladók és vásárlók közös felülete.
    /// Minden megvalósító osztálynak van adószáma, kontaktszemélye, értékelése és terméklistája.
    /// </summary>
    public interface ITranzakciokbanResztvevo
    {
        /// <summary>
        /// Részvevő adoszáma.
        /// </summary>
        string Adoszam { get; }

        /// <summary>
        /// Részvevő kontaktszemélye.
        /// </summary>
        string Kontaktszemely { get; set; }

        /// <summary>
        /// Visszaadja a részvevő eddigi értékelését.
        /// </summary>
        int Ertekeles { get; }

        /// <summary>
        /// Részvevő terméklistája.
        /// </summary>
        LancoltLista<Termek> TermekLista { get; set; }

        /// <summary>
        /// Érvényes e a paraméterként kapott adószám, azt fejezi ki hogy megfelelő e.
        /// </summary>
        /// <param name="megadottszam">Megadott szám</param>
        /// <returns>Hamis, ha nem jó, igaz, ha jó formával rendelkezik.</returns>
        bool ValidAdoSzam(string megadottszam);
    }
}
