namespace QUATEVIA.API.PP.UTILS.DESIGN
{
    /// <summary>
    /// Contrôle dont la taille peut être modifiée
    /// </summary>
    internal interface IResizable
    {
        /// <summary>
        /// Lets a control report or change whether it can be resized.
        /// </summary>
        bool Resizable { get; set; }
    }
}
