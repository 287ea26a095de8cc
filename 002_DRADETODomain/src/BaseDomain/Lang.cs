/*
 * Gives the Catalan language value the short name Lang.Catalan.
 */
using DRADETO.Domain.Localization;

namespace BaseDomain
{
    public static class Lang
    {
        public const Language Catalan = Language.LanguageCA;
    }
}
