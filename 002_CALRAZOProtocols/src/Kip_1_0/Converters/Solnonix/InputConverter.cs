/*
 * Converts a list of KIP input orders into one Solnonix 3.1 input document. Each order is sent to
 * the converter registered for its operation code, and the results are collected in input order.
 * The five case converters are fixed at construction in a code-keyed dictionary. The document
 * records this assembly's full name as its generator, and any order that fails to convert stops
 * the whole batch with that converter's exception.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CALRAZO.Protocols.Kip_1_0.Entity;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Input;

namespace CALRAZO.Protocols.Kip_1_0.Converters.Solnonix
{
    public class InputConverter : IConverter<SolnonixInput, List<InputOrder>>
    {
        private readonly Dictionary<string, IConverter<InformationManagementOrder, InputOrder>> _converters;

        public InputConverter(
            IConverter<InformationManagementOrder, InputOrder> addCaseConverter,
            IConverter<InformationManagementOrder, InputOrder> updateCaseConverter,
            IConverter<InformationManagementOrder, InputOrder> removeCaseConverter,
            IConverter<InformationManagementOrder, InputOrder> suspendCaseConverter,
            IConverter<InformationManagementOrder, InputOrder> unsuspendCaseConverter)
        {
            if (addCaseConverter == null)
            {
                throw new ArgumentNullException("addCaseConverter");
            }

            if (updateCaseConverter == null)
            {
                throw new ArgumentNullException("updateCaseConverter");
            }

            if (removeCaseConverter == null)
            {
                throw new ArgumentNullException("removeCaseConverter");
            }

            if (suspendCaseConverter == null)
            {
                throw new ArgumentNullException("suspendCaseConverter");
            }

            if (unsuspendCaseConverter == null)
            {
                throw new ArgumentNullException("unsuspendCaseConverter");
            }

            // Each code maps to exactly one converter; AddCaseConverter and RemoveCaseConverter
            // check the code again and throw if handed another one.
            _converters = new Dictionary<string, IConverter<InformationManagementOrder, InputOrder>>
                          {
                              { "01", addCaseConverter },
                              { "02", updateCaseConverter },
                              { "05", removeCaseConverter },
                              { "03", suspendCaseConverter },
                              { "04", unsuspendCaseConverter }
                          };
        }

        public InputConverter() : this(
            new AddCaseConverter(),
            new UpdateCaseConverter(),
            new RemoveCaseConverter(),
            new SuspendCaseConverter(),
            new UnsuspendCaseConverter())
        {
        }

        public SolnonixInput ToEntity(List<InputOrder> kipObject)
        {
            if (kipObject == null)
            {
                throw new ArgumentNullException("kipObject");
            }

            // Generator is the full name of the assembly that defines Protocol, version included.
            var solnonixInput = new SolnonixInput
            {
                Generator = Assembly.GetAssembly(typeof(Protocol)).FullName,
                Version = "3.1"
            };

            var converted = new List<InformationManagementOrder>();

            foreach (InputOrder inputOrder in kipObject)
            {
                // A code missing from the dictionary throws KeyNotFoundException and a null code
                // throws ArgumentNullException, both from the indexer.
                converted.Add(_converters[inputOrder.Code].ToEntity(inputOrder));
            }

            if (converted.Count > 0)
            {
                // An empty list leaves Item unset, so the document carries no orders collection at
                // all rather than an empty one.
                solnonixInput.Item = new InformationManagementOrders { Order = converted.ToArray() };
            }

            return solnonixInput;
        }

        public List<InputOrder> FromEntity(SolnonixInput entityObject)
        {
            throw new NotSupportedException();
        }
    }
}
