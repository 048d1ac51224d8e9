namespace QuaviVel.Klient {
    /// <summary>
    /// Statistika kolika dokumentů se odeslalo a kolik se jich nepovedlo odeslat,
    /// obdobným způsobem kolika se stáhlo a kolik se jich nepodařilo stáhnout.
    /// </summary>
    public class StatistikaPrenosu {

        /// <summary>
        /// Kolik se povedlo poslat souborů serveru
        /// </summary>
        public int PoslanoPocetOperaci { get; set; }

        /// <summary>
        /// O kolik souborů se nepodařilo poslat serveru
        /// </summary>
        public int PoslanoPocetChyb { get; set; }

        /// <summary>
        /// Kolik se pokusilo poslat souborů serveru
        /// </summary>
        public int PosilanoCelkem { get; set; }

        /// <summary>
        /// Kolik se povedlo stáhnout souborů ze serveru
        /// </summary>
        public int StahnutoPocetOperaci { get; set; }

        /// <summary>
        /// O kolik souborů se nepodařilo stáhnout ze serveru
        /// </summary>
        public int StahnutoPocetChyb { get; set; }

        /// <summary>
        /// Kolik se pokusilo stáhnout souborů ze serveru
        /// </summary>
        public int StahovanoCelkem { get; set; }

        /// <summary>
        /// Konstruktor nastavi veliány příjmu a odeslání na 0
        /// </summary>
        public StatistikaPrenosu() {
            // Both groups are zeroed through the same methods used for later resets, so the
            // starting state matches a full reset.
            VynulujOdeslane();
            VynulujPrijate();
        }

        /// <summary>
        /// Vynuluje veličiny odeslané souhrnu
        /// </summary>
        public void VynulujOdeslane() {
            // The three sent counters are reset together, so a summary of sending never mixes
            // counts from different periods.
            PoslanoPocetOperaci = 0;
            PoslanoPocetChyb = 0;
            PosilanoCelkem = 0;
        }

        /// <summary>
        /// Vynuluje veličiny přijaté souhrnu
        /// </summary>
        public void VynulujPrijate() {
            // The three download counters are reset together, independently of the sent counters.
            StahnutoPocetOperaci = 0;
            StahnutoPocetChyb = 0;
            StahovanoCelkem = 0;
        }

        /// <summary>
        /// Vynuluje veličiny odeslané i přijaté v souhrnu
        /// </summary>
        public void Vynuluj() {
            // This resets both directions and leaves the object in the same state as a newly
            // constructed one.
            VynulujOdeslane();
            VynulujPrijate();
        }
    }
}
