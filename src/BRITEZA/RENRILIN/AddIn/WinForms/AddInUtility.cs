namespace BRITEZA.RENRILIN.AddIn.WinForms
{
    public static class AddInUtility
    {
        private static AddInStatus status = AddInStatus.Run;

        /// <summary>
        /// The status of the add-in documents, shared by the whole program; AddInController
        /// edits documents only under UnCanEdit.
        /// </summary>
        public static AddInStatus Status
        {
            get { return status; }
            set { status = value; }
        }
    }
}
