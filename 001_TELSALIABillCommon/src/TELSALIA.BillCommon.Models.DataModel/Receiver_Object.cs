/*
 * Bundles a warning type with the current and new receiver name and email, plus lists of employees
 * and departments, all as plain settable properties.
 */
using System.Collections.Generic;

namespace TELSALIA.BillCommon.Models.DataModel
{
    public class Receiver_Object
    {
        private int _warningType;
        private string _receiver;
        private string _receiveEmail;
        /// <summary>
        /// The New pair sits beside the current pair with no code that copies one into the other,
        /// so each pair is set on its own.
        /// </summary>
        private string _receiverNew;
        private string _receiveEmailNew;
        /// <summary>
        /// Both lists start as null, not empty, so calling Add on them or iterating them before a
        /// list is assigned throws a NullReferenceException.
        /// </summary>
        private List<Employee> _Employees;
        private List<Department> _Departments;
        public int WarningType
        {
            set { _warningType = value; }
            get { return _warningType; }
        }
        public string Receiver
        {
            set { _receiver = value; }
            get { return _receiver; }
        }
        public string ReceiveEmail
        {
            set { _receiveEmail = value; }
            get { return _receiveEmail; }
        }
        public string ReceiverNew
        {
            set { _receiverNew = value; }
            get { return _receiverNew; }
        }
        public string ReceiveEmailNew
        {
            set { _receiveEmailNew = value; }
            get { return _receiveEmailNew; }
        }
        public List<Employee> Employees
        {
            set { _Employees = value; }
            get { return _Employees; }
        }
        public List<Department> Departments
        {
            set { _Departments = value; }
            get { return _Departments; }
        }
    }
}
