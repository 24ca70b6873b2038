/*
 * Every LocalizedStrings instance hands out the same static Language object through
 * LocalizedString.
 */
using System.Windows.Threading;
using System.Windows;

namespace My_Fitness_App.Languages {
    public class LocalizedStrings {
   private static Language _localizedString = new Language();
        public Language LocalizedString { get { return _localizedString; } }
    }
}
