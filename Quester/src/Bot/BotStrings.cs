namespace Quester.Bot
{
    /// <summary>
    /// The guide converter's hidden strings (its guide markers, keywords and window texts): declared
    /// here and never assigned (the table is not in this repository), so each accessor returns null.
    /// </summary>
    internal static class BotStrings
    {
        /// <summary>
        /// There is one field per accessor below, and each accessor returns only the field of its
        /// own name. A renamed field needs its accessor's return renamed with it.
        /// </summary>
        private static string _guidesListBoxName, _okButtonName, _okButtonText,
            _selectGuideFormName, _selectGuideFormTitle, _ignoredStepLine, _ignoredStepLineExact,
            _goalLinePrefix, _chainMarker, _chainSeparator, _commentPrefix, _commentSeparator,
            _commentAction, _keywordNeedingSuffix, _keywordSuffix, _aliasFrom1, _aliasTo1,
            _aliasFrom2, _aliasTo2, _aliasFrom3, _aliasTo3, _aliasFrom4, _aliasTo4, _idMarker,
            _objectiveSeparator, _coordinatesSeparator;

        internal static string GuidesListBoxName() { return _guidesListBoxName; }
        internal static string OkButtonName() { return _okButtonName; }
        internal static string OkButtonText() { return _okButtonText; }
        internal static string SelectGuideFormName() { return _selectGuideFormName; }
        internal static string SelectGuideFormTitle() { return _selectGuideFormTitle; }
        /// <summary>
        /// IgnoredStepLine and IgnoredStepLineExact read separate fields, so each can hold its own
        /// value.
        /// </summary>
        internal static string IgnoredStepLine() { return _ignoredStepLine; }
        internal static string IgnoredStepLineExact() { return _ignoredStepLineExact; }
        internal static string GoalLinePrefix() { return _goalLinePrefix; }
        internal static string ChainMarker() { return _chainMarker; }
        internal static string ChainSeparator() { return _chainSeparator; }
        internal static string CommentPrefix() { return _commentPrefix; }
        internal static string CommentSeparator() { return _commentSeparator; }
        internal static string CommentAction() { return _commentAction; }
        internal static string KeywordNeedingSuffix() { return _keywordNeedingSuffix; }
        internal static string KeywordSuffix() { return _keywordSuffix; }
        /// <summary>
        /// The alias accessors each read a field of their own; none derives its value from another.
        /// </summary>
        internal static string AliasFrom1() { return _aliasFrom1; }
        internal static string AliasTo1() { return _aliasTo1; }
        internal static string AliasFrom2() { return _aliasFrom2; }
        internal static string AliasTo2() { return _aliasTo2; }
        internal static string AliasFrom3() { return _aliasFrom3; }
        internal static string AliasTo3() { return _aliasTo3; }
        internal static string AliasFrom4() { return _aliasFrom4; }
        internal static string AliasTo4() { return _aliasTo4; }
        internal static string IdMarker() { return _idMarker; }
        internal static string ObjectiveSeparator() { return _objectiveSeparator; }
        internal static string CoordinatesSeparator() { return _coordinatesSeparator; }
    }
}
