namespace DalsaTec
{
    /// <summary>
    /// The column choice of ChooseManyForm under the correlations' own title.
    /// </summary>
    public class CorrOptionsForm : ChooseManyForm
    {
        public CorrOptionsForm()
        {
            this.Text = "Коэффициенты корреляции | Параметры";
        }
    }
}
