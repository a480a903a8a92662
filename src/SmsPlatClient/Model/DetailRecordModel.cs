/*
 * Holds one detail record as four strings: money, use type, project name and date.
 */
namespace SmsPlatClient.Model
{
    class DetailRecordModel
    {
        private string _money;
        public string Money
        {
            get { return _money; }
            set { _money = value; }
        }
        private string _useType;
        public string UseType {
            get { return _useType; }
            set { _useType = value; }
        }

        private string _projectName;
        public string ProjectName {
            get { return _projectName; }
            set { _projectName = value; }
        }
        private string _date;
        public string Date {
            get { return _date; }
            set { _date = value; }
        }

        /// <summary>
        /// The values are stored as given, with no parsing or validation, so null or any text is
        /// kept.
        /// </summary>
        public DetailRecordModel(string money, string usetype, string proname, string date)
        {
            Money = money;
            UseType = usetype;
            ProjectName = proname;
            Date = date;
        }
    }
}
