namespace Zenteno.UzletiLogika.Interfaces
{
    /// <summary>
    /// A láncolt listában tárolt minden elemnek kötelezően névvel kell rendelkeznie,
    /// a lista ez alapján keres és rendez.
    /// </summary>
    public interface IZentenoElem
    {
        /// <summary>
        /// Ennek minden osztálynak rendelkeznie kell.
        /// </summary>
        string Nev { get; set; }
        
    }
}
