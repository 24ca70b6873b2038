// Stand-in for the AmCharts QuickCharts renderer: a serial chart with its data source, category path and
// graphs. Nothing is rendered; the console phone lists a chart's points through these paths.
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace AmCharts.Windows.QuickCharts
{
    public class SerialChart : Control
    {
        public IEnumerable DataSource { get; set; }

        public string CategoryValueMemberPath { get; set; }

        public Collection<SerialGraph> Graphs { get; } = new Collection<SerialGraph>();
    }

    public class SerialGraph : Control
    {
        public string ValueMemberPath { get; set; }
    }

    public class ColumnGraph : SerialGraph
    {
    }

    public class AreaGraph : SerialGraph
    {
    }

    public class LineGraph : SerialGraph
    {
    }
}
