using System;
using System.Data;

namespace Sabar2.DataComponents
{
    /// <summary>
    /// The user's jobs at the registry service, in the table Queue.
    /// </summary>
    public class JobsDataset : DataSet
    {
        public JobsDataset()
        {
            DataSetName = "JobsDataset";
            Queue = new QueueDataTable();
            Tables.Add(Queue);
        }

        public QueueDataTable Queue { get; private set; }

        /// <summary>
        /// statusCode: 0 waiting, 2 done, below 0 cancelled or failed. progress runs from 0 to 1;
        /// queueNumber is the place of a waiting job in the service's queue.
        /// </summary>
        public class QueueDataTable : DataTable
        {
            public QueueDataTable()
                : base("Queue")
            {
                Columns.Add("id", typeof(Guid));
                Columns.Add("number", typeof(int));
                Columns.Add("date", typeof(DateTime));
                Columns.Add("statusCode", typeof(int));
                Columns.Add("status", typeof(string));
                Columns.Add("progress", typeof(double));
                Columns.Add("queueNumber", typeof(int));
                Columns.Add("loginName", typeof(string));
                Columns.Add("description", typeof(string));
            }

            public int Count
            {
                get { return Rows.Count; }
            }
        }
    }
}
