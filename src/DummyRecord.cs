/*
 * Holds one employee-style record as four string properties, each backed by its own private field,
 * with a static factory that fills all four with placeholder text.
 */
namespace WpfApplication1
{
    public class DummyRecord
    {
        private string _name;
        public string name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        private string _department;
        public string department
        {
            get
            {
                return _department;
            }
            set
            {
                _department = value;
            }
        }

        /// <summary>
        /// Salary is kept as text; setting it does no parsing or range check, so any string is
        /// accepted.
        /// </summary>
        private string _salary;
        public string salary
        {
            get
            {
                return _salary;
            }
            set
            {
                _salary = value;
            }
        }

        private string _email;
        public string email
        {
            get
            {
                return _email;
            }
            set
            {
                _email = value;
            }
        }


        /// <summary>
        /// Each call builds a new instance, so callers may change the returned record without
        /// affecting later ones.
        /// </summary>
        public static DummyRecord GetDummyRecord()
        {
            DummyRecord aRecord = new DummyRecord();
            aRecord.name = "dummy";
            aRecord.department = "dummy";
            aRecord.salary = "dummy";
            aRecord.email = "dummy@dummy.de";
            return aRecord;
        }
    }
}
