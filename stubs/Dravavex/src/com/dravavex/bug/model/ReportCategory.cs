// Stands in for the SDK's Java class com.dravavex.bug.model.ReportCategory: a report category and its sub-categories.
using System.Collections.Generic;

namespace com.dravavex.bug.model
{
    public class ReportCategory
    {
        string _label;
        int _icon;
        // The live list: sub-categories added through getSubs() stay with the category.
        readonly List<ReportCategory> _subs = new List<ReportCategory>();

        public static ReportCategory getInstance() => new ReportCategory();

        public string getLabel() => _label;

        public void setLabel(string label) => _label = label;

        public int getIcon() => _icon;

        public void setIcon(int icon) => _icon = icon;

        public List<ReportCategory> getSubs() => _subs;

        public ReportCategory withLabel(string label)
        {
            _label = label;
            return this;
        }

        public ReportCategory withIcon(int icon)
        {
            _icon = icon;
            return this;
        }
    }
}
