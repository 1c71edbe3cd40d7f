/*
 * Holds shared string keys in nested static classes: module keys under Module and setting keys
 * under Setting, so callers use one spelling for each key instead of repeating literals.
 */
namespace WebPortal.Services
{
    public static class WellKnown
    {
        public static class Module
        {
            public const string SystemSettings = "system_settings";
            public const string WeightUnits = "weight_units";
        }

        public static class Setting
        {
            public const string DateFormat = "dateformat";
            public const string TimeFormat = "timeformat";
            public const string RequireInsuranceBasedOnBillingType = "require_insurance";
            public const string RequireAtLeastOneIcdPerTestOrder = "require_icd";
            public const string CarryForwardMedications = "carrymeds";
            /// <summary>
            /// The key string is carryforwardvisit, which does not match the constant's name;
            /// renaming the constant leaves the key unchanged.
            /// </summary>
            public const string CarryForwardInsurance = "carryforwardvisit";
            public const string ReadOnlyAutoRN = "readonly_auto_rn";
            public const string UseEncounters = "use_encounters";
        }
    }
}
