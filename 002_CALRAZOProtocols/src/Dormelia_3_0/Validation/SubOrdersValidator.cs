using FluentValidation;
using CALRAZO.Protocols;
using CALRAZO.Protocols.Validation;
using CALRAZO.Protocols.Dormelia_3_0.Entity;
using System.Linq;

namespace CALRAZO.Protocols.Dormelia_3_0.Validation
{
    /// <summary>
    /// Validates an Order's sub-orders against CodeRules.SubCodes, which maps an upper-cased order
    /// code to its allowed sub-codes, each flagged true when required. Order codes and sub-codes
    /// are upper-cased before lookup, so the keys must be upper case to match.
    /// </summary>
    public class SubOrdersValidator : AbstractValidator<Order>
    {
        /// <summary>
        /// Rules run independently, while CascadeMode.StopOnFirstFailure stops each chain at its
        /// first failing Must. Every chained When applies only to the Must before it, so each guard
        /// is repeated. Most rules depend on o.Code, o.SubOrders and each sub-order's Code being
        /// non-null. For example, an order whose code maps to {TAX: false, OBL: true} passes the
        /// sub-code checks only if every sub-code is TAX or OBL and at least one is OBL. The
        /// sub-order Id check ignores case against the order Id but is exact between sub-orders, so
        /// "A1" and "a1" count as distinct. The OBL rules only run when some sub-order has an
        /// upper-cased code of OBL with DataType AL, and then require the order's DataType to be
        /// CM.
        /// </summary>
        public SubOrdersValidator()
        {
            // Проверка того, что для данного кода сабкоды НЕ поддерживаются
            RuleFor(o => o.SubOrders)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(so => so.Count == 0)
                .When(o => o.CodeRules.SubCodes == null ||
                           !o.CodeRules.SubCodes.ContainsKey(o.Code.ToUpper()))
                .WithResKey("SubCodeAreNotSupported");
            
            // Проверка того, что для данного кода сабкоды поддерживаются
            RuleFor(o => o.SubOrders)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(so => so.Count > 0)
                .WithResKey("MissingSubCode")
                .When(o => o.CodeRules.SubCodes != null && 
                           o.CodeRules.SubCodes.ContainsKey(o.Code.ToUpper()))
                // Проверка того, что сабкоды из поддерживаемых сабкодов записи
                .Must((o, so) => o.SubOrders.All(su => (o.CodeRules.SubCodes[o.Code.ToUpper()]
                    .Any(k => k.Key == su.Code.ToUpper()))))
                .WithResKey("InvalidSubCode")
                .When(o => o.CodeRules.SubCodes != null &&
                           o.CodeRules.SubCodes.ContainsKey(o.Code.ToUpper()))
                // Хотя бы один обязательный сабкод присутствует в задании
                .Must((o, s) => o.SubOrders.Any(so => (o.CodeRules.SubCodes[o.Code.ToUpper()]
                    .Any(k => k.Key == so.Code.ToUpper() && k.Value))))
                .WithResKey("MissingRequiredSubCode")
                .When(o => o.CodeRules.SubCodes != null && 
                           o.CodeRules.SubCodes.ContainsKey(o.Code.ToUpper()));

            // Проверка того, что идентификаторы сабкодов не совпадают с идентификатором записи
            RuleFor(o => o.Id)
               .Cascade(CascadeMode.StopOnFirstFailure)
               .Must((o, i) => o.SubOrders.All(s => (string.Compare(s.Id, i, ignoreCase:true) != 0)))
               .WithResKey("DuplicatedSubOrderId")
               .When(o => o.CodeRules.SubCodes != null &&
                           o.CodeRules.SubCodes.ContainsKey(o.Code.ToUpper()))
               // Проверка того, что идентификаторы сабкодов уникальны
               .Must((o, i) => o.SubOrders.All(s => (o.SubOrders.Count(x => x.Id == s.Id) == 1)))
               .WithResKey("DuplicatedOrderId")
               .When(o => o.CodeRules.SubCodes != null &&
                           o.CodeRules.SubCodes.ContainsKey(o.Code.ToUpper()));

            // Проверка того, что все записи OBL являются задолженностью по алиментам
            RuleFor(o => o.SubOrders)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must((o, s) => s.Where(so => (so.Code == "OBL"))
                                 .All(so => (so.DataType == "AL")))
                .WithResKey("OnlyAlimonyObligationAreSupported")
                .When(o => o.SubOrders.Count > 0 && 
                               o.SubOrders.Any(so => (so.Code.ToUpper() == "OBL" && so.DataType == "AL")))
                // Проверка того, что при записи о задолженности по алиментам, у записки
                // присуствует тип CM - обязательство по выплате алиментов
                .Must((o, s) => (o.DataType == "CM"))
                .When(o => o.SubOrders.Count > 0 && 
                                o.SubOrders.Any(so => (so.Code.ToUpper() == "OBL" && so.DataType == "AL")))
                .WithResKey("OnlyConsumerIsSupportedForAlimonyObligation");

            // Проверка того, что уведомление присутствует не более одного раза
            RuleFor(o => o.SubOrders)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(s => s.Count(so => (so.Code == "NTC")) <= 1)
                .When(o => o.CodeRules.SubCodes != null &&
                           o.CodeRules.SubCodes.ContainsKey(o.Code.ToUpper()))
                .WithResKey("OnlyOneNotificationSupported");
        }
    }
}
