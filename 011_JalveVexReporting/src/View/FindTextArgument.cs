namespace JalveVex.Reporting.View
    {
    /// <summary>
    /// Параметры поиска по тексту.
    /// </summary>
    public class FindTextOptions
        {
        /// <summary>
        /// Учитывать регистр при поиске 
        /// </summary>
        public bool MatchCase
            {
            get { return matchCase; }
            set { matchCase = value; }
            }
        

        /// <summary>
        /// Searches ignore case unless this is set.
        /// </summary>
        private bool matchCase=false;
        }

    /// <summary>
    /// Класс содержит параметры для поиска
    /// </summary>
    public class FindTextArgument
        {
        /// <summary>
        /// параметры поиска
        /// </summary>
        public FindTextOptions Options
            {
            get { return options; }
            set { options = value; }
            }
        /// <summary>
        /// область поиска
        /// </summary>
        public FindScope FindScope
            {
            get { return findScope; }
            set { findScope = value; }
            }
        /// <summary>
        /// направление поиска
        /// </summary>
        public FindDirection FindDirection
            {
            get { return findDirection; }
            set { findDirection = value; }
            }
        /// <summary>
        /// искомый текст
        /// </summary>
        public string FindText
            {
            get { return findText; }
            set { findText = value; }
            }
        
        /// <summary>
        /// Created here so Options is non-null until a caller replaces it.
        /// </summary>
        private FindTextOptions options=new FindTextOptions();
        /// <summary>
        /// The defaults search from the beginning, downward, for an empty text.
        /// </summary>
        private FindScope findScope=FindScope.FromBegin;
        private FindDirection findDirection=FindDirection.Down;
        private string findText=string.Empty;
        }
    }
