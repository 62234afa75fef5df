/*
 * Maps CAD and cost table rows to typed objects. Each class derives from DataObjectTableCad and
 * takes its matching DataCollection in the constructor. For every column of that collection's data
 * provider it builds one DataField object owned by the new instance. The fields are public
 * readonly, so their references are set once in the constructor, and in this file only their Value
 * is read afterwards. IsEqualTo in every class first defers to the base comparison, then requires
 * the argument to be the same class, then compares field values in declaration order and returns
 * false at the first mismatch. Adding a column therefore takes three matching edits: the field,
 * its constructor line and its comparison.
 */
using System;

using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

#pragma warning disable     0108
namespace arDotNet.Provider.Cad {
    /// <summary>
    /// Row object with four columns, one of them a string. Only PreviewTypeId is declared as
    /// DataFieldIntegerId; ObjectKindId and PictureId are plain DataFieldInteger.
    /// </summary>
    public class DataObjectCadPreviewType :
        DataObjectTableCad {
        public readonly DataFieldIntegerId PreviewTypeId;
        public readonly DataFieldInteger ObjectKindId;
        public readonly DataFieldString PreviewType;
        public readonly DataFieldInteger PictureId;

        /// <summary>
        /// Initialise the reference pointing to the data.
        /// </summary>
        /// <param name="dataCollectionCadPreviewType">The data of this object.</param>
        public DataObjectCadPreviewType(
            DataCollectionCadPreviewType dataCollectionCadPreviewType) :
            base(dataCollectionCadPreviewType) {
            // Each field is built from this instance and the provider member of the same name,
            // reached through the collection argument. The base constructor receives that
            // collection before these lines run, so a null collection throws a
            // NullReferenceException here at the latest.
            PreviewTypeId = new DataFieldIntegerId(this,
                    dataCollectionCadPreviewType.DataProviderCadPreviewType.PreviewTypeId);
            ObjectKindId = new DataFieldInteger(this,
                    dataCollectionCadPreviewType.DataProviderCadPreviewType.ObjectKindId);
            PreviewType = new DataFieldString(this,
                    dataCollectionCadPreviewType.DataProviderCadPreviewType.PreviewType);
            PictureId = new DataFieldInteger(this,
                    dataCollectionCadPreviewType.DataProviderCadPreviewType.PictureId);
        }

        /// <summary>
        /// Check if this object is equal to the given one.
        /// </summary>
        /// <param name="obj">The other object.</param>
        /// <returns>True if all fields are equal.</returns>
        public override bool IsEqualTo(DataObjectTableCad obj) {
            // The base comparison runs before the type test, so a null or differently typed
            // argument is handed to base.IsEqualTo first. The as-cast below only decides once the
            // base comparison has returned true.
            if (!base.IsEqualTo(obj)) {
                return false;
            }
            DataObjectCadPreviewType objCadPreviewType = obj as DataObjectCadPreviewType;
            // The as-cast yields null for a null argument and for any object that is not a
            // DataObjectCadPreviewType or derived from it; both cases count as not equal.
            if (objCadPreviewType == null) {
                return false;
            }

            // Fields are compared in declaration order, and the first mismatch ends the method.
            // For example, PreviewTypeId 3 against 3 and ObjectKindId 1 against 2 returns false
            // without reading PreviewType or PictureId.
            if (PreviewTypeId.Value !=
                objCadPreviewType.PreviewTypeId.Value) {
                return false;
            }
            if (ObjectKindId.Value !=
                    objCadPreviewType.ObjectKindId.Value) {
                return false;
            }
            // Compared with != and nothing else, so this method adds no case folding or trimming
            // of its own; any such handling would have to come from the field's Value.
            if (PreviewType.Value !=
                    objCadPreviewType.PreviewType.Value) {
                return false;
            }
            if (PictureId.Value !=
                    objCadPreviewType.PictureId.Value) {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Row object with four numeric columns. RuleId is the only one declared as DataFieldIntegerId;
    /// the other three are plain DataFieldInteger.
    /// </summary>
    public class DataObjectCadRule :
        DataObjectTableCad {
        public readonly DataFieldIntegerId RuleId;
        public readonly DataFieldInteger RuleKind;
        public readonly DataFieldInteger LanguageId;
        public readonly DataFieldInteger LanguageState;

        /// <summary>
        /// Initialise the reference pointing to the data.
        /// </summary>
        /// <param name="dataCollectionCadRule">The data of this object.</param>
        public DataObjectCadRule(
            DataCollectionCadRule dataCollectionCadRule) :
            base(dataCollectionCadRule) {
            // Same construction pattern as the other classes in this file: one field per provider
            // member, each given this instance as its first argument. The provider is fetched from
            // the collection once per field.
            RuleId = new DataFieldIntegerId(this,
                    dataCollectionCadRule.DataProviderCadRule.RuleId);
            RuleKind = new DataFieldInteger(this,
                    dataCollectionCadRule.DataProviderCadRule.RuleKind);
            LanguageId = new DataFieldInteger(this,
                    dataCollectionCadRule.DataProviderCadRule.LanguageId);
            LanguageState = new DataFieldInteger(this,
                    dataCollectionCadRule.DataProviderCadRule.LanguageState);
        }

        /// <summary>
        /// Check if this object is equal to the given one.
        /// </summary>
        /// <param name="obj">The other object.</param>
        /// <returns>True if all fields are equal.</returns>
        public override bool IsEqualTo(DataObjectTableCad obj) {
            // Returns true only when the base comparison passes, the argument is a
            // DataObjectCadRule, and RuleId, RuleKind, LanguageId and LanguageState all match,
            // checked in that order.
            if (!base.IsEqualTo(obj)) {
                return false;
            }
            DataObjectCadRule objCadRule = obj as DataObjectCadRule;
            if (objCadRule == null) {
                return false;
            }

            // For example, RuleId 10 against 10, RuleKind 2 against 2 and LanguageId 1 against 3
            // returns false at LanguageId, and LanguageState is never read.
            if (RuleId.Value !=
                objCadRule.RuleId.Value) {
                return false;
            }
            if (RuleKind.Value !=
                    objCadRule.RuleKind.Value) {
                return false;
            }
            if (LanguageId.Value !=
                    objCadRule.LanguageId.Value) {
                return false;
            }
            if (LanguageState.Value !=
                    objCadRule.LanguageState.Value) {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Row object with six columns, two of them strings. Unlike in DataObjectCadRule, its RuleId is
    /// a plain DataFieldInteger, so no field here uses DataFieldIntegerId.
    /// </summary>
    public class DataObjectCadRuleParameter :
        DataObjectTableCad {
        /// <summary>
        /// Same name as the RuleId field of DataObjectCadRule but a different field class, so code
        /// that handles both must not assume they share one wrapper type.
        /// </summary>
        public readonly DataFieldInteger RuleId;
        public readonly DataFieldInteger ParamNo;
        public readonly DataFieldString ParamName;
        public readonly DataFieldString ParamValue;
        public readonly DataFieldInteger LanguageId;
        public readonly DataFieldInteger LanguageState;

        /// <summary>
        /// Initialise the reference pointing to the data.
        /// </summary>
        /// <param name="dataCollectionCadRuleParameter">The data of this object.</param>
        public DataObjectCadRuleParameter(
            DataCollectionCadRuleParameter dataCollectionCadRuleParameter) :
            base(dataCollectionCadRuleParameter) {
            // Six fields, each paired with the provider member of the same name through the
            // collection argument, and each owned by this instance.
            RuleId = new DataFieldInteger(this,
                    dataCollectionCadRuleParameter.DataProviderCadRuleParameter.RuleId);
            ParamNo = new DataFieldInteger(this,
                    dataCollectionCadRuleParameter.DataProviderCadRuleParameter.ParamNo);
            ParamName = new DataFieldString(this,
                    dataCollectionCadRuleParameter.DataProviderCadRuleParameter.ParamName);
            ParamValue = new DataFieldString(this,
                    dataCollectionCadRuleParameter.DataProviderCadRuleParameter.ParamValue);
            LanguageId = new DataFieldInteger(this,
                    dataCollectionCadRuleParameter.DataProviderCadRuleParameter.LanguageId);
            LanguageState = new DataFieldInteger(this,
                    dataCollectionCadRuleParameter.DataProviderCadRuleParameter.LanguageState);
        }

        /// <summary>
        /// Check if this object is equal to the given one.
        /// </summary>
        /// <param name="obj">The other object.</param>
        /// <returns>True if all fields are equal.</returns>
        public override bool IsEqualTo(DataObjectTableCad obj) {
            // Equality needs the base comparison to pass, the argument to be a
            // DataObjectCadRuleParameter, and all six field values to match.
            if (!base.IsEqualTo(obj)) {
                return false;
            }
            DataObjectCadRuleParameter objCadRuleParameter = obj as DataObjectCadRuleParameter;
            if (objCadRuleParameter == null) {
                return false;
            }

            // For example, RuleId 5 and ParamNo 2 on both sides, with ParamName differing, returns
            // false at ParamName. ParamValue, LanguageId and LanguageState are then not read.
            if (RuleId.Value !=
                objCadRuleParameter.RuleId.Value) {
                return false;
            }
            if (ParamNo.Value !=
                    objCadRuleParameter.ParamNo.Value) {
                return false;
            }
            if (ParamName.Value !=
                    objCadRuleParameter.ParamName.Value) {
                return false;
            }
            // ParamValue is compared as a whole string field with !=, so two parameters with the
            // same name but any difference in value are not equal.
            if (ParamValue.Value !=
                    objCadRuleParameter.ParamValue.Value) {
                return false;
            }
            if (LanguageId.Value !=
                    objCadRuleParameter.LanguageId.Value) {
                return false;
            }
            if (LanguageState.Value !=
                    objCadRuleParameter.LanguageState.Value) {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Smallest class in this file: two fields, both declared as DataFieldIntegerId, and no other
    /// columns.
    /// </summary>
    public class DataObjectCadSubstRule :
        DataObjectTableCad {
        public readonly DataFieldIntegerId ValueId;
        public readonly DataFieldIntegerId ValueSubstId;

        /// <summary>
        /// Initialise the reference pointing to the data.
        /// </summary>
        /// <param name="dataCollectionCadSubstRule">The data of this object.</param>
        public DataObjectCadSubstRule(
            DataCollectionCadSubstRule dataCollectionCadSubstRule) :
            base(dataCollectionCadSubstRule) {
            // Both fields come from the provider held by the collection argument. Each is given
            // this instance as its owner, like every field in this file.
            ValueId = new DataFieldIntegerId(this,
                    dataCollectionCadSubstRule.DataProviderCadSubstRule.ValueId);
            ValueSubstId = new DataFieldIntegerId(this,
                    dataCollectionCadSubstRule.DataProviderCadSubstRule.ValueSubstId);
        }

        /// <summary>
        /// Check if this object is equal to the given one.
        /// </summary>
        /// <param name="obj">The other object.</param>
        /// <returns>True if all fields are equal.</returns>
        public override bool IsEqualTo(DataObjectTableCad obj) {
            // Equal when the base comparison passes and both ValueId and ValueSubstId match.
            // ValueSubstId is compared only after ValueId already matched.
            if (!base.IsEqualTo(obj)) {
                return false;
            }
            DataObjectCadSubstRule objCadSubstRule = obj as DataObjectCadSubstRule;
            if (objCadSubstRule == null) {
                return false;
            }

            // For example, ValueId 7 against 8 returns false at once, whatever the two
            // ValueSubstId fields hold.
            if (ValueId.Value !=
                objCadSubstRule.ValueId.Value) {
                return false;
            }
            if (ValueSubstId.Value !=
                    objCadSubstRule.ValueSubstId.Value) {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Row object with three integer columns and one string column. None of them uses
    /// DataFieldIntegerId.
    /// </summary>
    public class DataObjectCadSubstUnknown :
        DataObjectTableCad {
        public readonly DataFieldInteger ProjectId;
        public readonly DataFieldInteger VariantId;
        public readonly DataFieldInteger AttributeId;
        /// <summary>
        /// This field is named Value, so inside IsEqualTo the string is reached as Value.Value:
        /// first the field, then its wrapped value.
        /// </summary>
        public readonly DataFieldString Value;

        /// <summary>
        /// Initialise the reference pointing to the data.
        /// </summary>
        /// <param name="dataCollectionCadSubstUnknown">The data of this object.</param>
        public DataObjectCadSubstUnknown(
            DataCollectionCadSubstUnknown dataCollectionCadSubstUnknown) :
            base(dataCollectionCadSubstUnknown) {
            // Four fields are built in declaration order from the provider member of the same
            // name, each owned by this instance.
            ProjectId = new DataFieldInteger(this,
                    dataCollectionCadSubstUnknown.DataProviderCadSubstUnknown.ProjectId);
            VariantId = new DataFieldInteger(this,
                    dataCollectionCadSubstUnknown.DataProviderCadSubstUnknown.VariantId);
            AttributeId = new DataFieldInteger(this,
                    dataCollectionCadSubstUnknown.DataProviderCadSubstUnknown.AttributeId);
            Value = new DataFieldString(this,
                    dataCollectionCadSubstUnknown.DataProviderCadSubstUnknown.Value);
        }

        /// <summary>
        /// Check if this object is equal to the given one.
        /// </summary>
        /// <param name="obj">The other object.</param>
        /// <returns>True if all fields are equal.</returns>
        public override bool IsEqualTo(DataObjectTableCad obj) {
            // Equal when the base comparison passes, the argument is a DataObjectCadSubstUnknown,
            // and ProjectId, VariantId, AttributeId and Value match in that order.
            if (!base.IsEqualTo(obj)) {
                return false;
            }
            DataObjectCadSubstUnknown objCadSubstUnknown = obj as DataObjectCadSubstUnknown;
            if (objCadSubstUnknown == null) {
                return false;
            }

            if (ProjectId.Value !=
                objCadSubstUnknown.ProjectId.Value) {
                return false;
            }
            if (VariantId.Value !=
                    objCadSubstUnknown.VariantId.Value) {
                return false;
            }
            if (AttributeId.Value !=
                    objCadSubstUnknown.AttributeId.Value) {
                return false;
            }
            // Value.Value on both sides compares the wrapped values of the two Value fields, not
            // the field objects themselves.
            if (Value.Value !=
                    objCadSubstUnknown.Value.Value) {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Row object with five columns: ValueId as DataFieldIntegerId, a string field named Value, and
    /// three plain integer fields.
    /// </summary>
    public class DataObjectCadSubstValue :
        DataObjectTableCad {
        public readonly DataFieldIntegerId ValueId;
        public readonly DataFieldInteger AttributeId;
        public readonly DataFieldString Value;
        public readonly DataFieldInteger LanguageId;
        public readonly DataFieldInteger LanguageState;

        /// <summary>
        /// Initialise the reference pointing to the data.
        /// </summary>
        /// <param name="dataCollectionCadSubstValue">The data of this object.</param>
        public DataObjectCadSubstValue(
            DataCollectionCadSubstValue dataCollectionCadSubstValue) :
            base(dataCollectionCadSubstValue) {
            // Each provider member is wrapped once, with this instance as owner, in the same order
            // as the field declarations.
            ValueId = new DataFieldIntegerId(this,
                    dataCollectionCadSubstValue.DataProviderCadSubstValue.ValueId);
            AttributeId = new DataFieldInteger(this,
                    dataCollectionCadSubstValue.DataProviderCadSubstValue.AttributeId);
            Value = new DataFieldString(this,
                    dataCollectionCadSubstValue.DataProviderCadSubstValue.Value);
            LanguageId = new DataFieldInteger(this,
                    dataCollectionCadSubstValue.DataProviderCadSubstValue.LanguageId);
            LanguageState = new DataFieldInteger(this,
                    dataCollectionCadSubstValue.DataProviderCadSubstValue.LanguageState);
        }

        /// <summary>
        /// Check if this object is equal to the given one.
        /// </summary>
        /// <param name="obj">The other object.</param>
        /// <returns>True if all fields are equal.</returns>
        public override bool IsEqualTo(DataObjectTableCad obj) {
            // Base comparison first, then the type test, then five field comparisons; any failing
            // step returns false.
            if (!base.IsEqualTo(obj)) {
                return false;
            }
            DataObjectCadSubstValue objCadSubstValue = obj as DataObjectCadSubstValue;
            if (objCadSubstValue == null) {
                return false;
            }

            if (ValueId.Value !=
                objCadSubstValue.ValueId.Value) {
                return false;
            }
            if (AttributeId.Value !=
                    objCadSubstValue.AttributeId.Value) {
                return false;
            }
            // For example, equal ValueId and AttributeId with Value texts that differ returns
            // false here, before LanguageId and LanguageState are read.
            if (Value.Value !=
                    objCadSubstValue.Value.Value) {
                return false;
            }
            if (LanguageId.Value !=
                    objCadSubstValue.LanguageId.Value) {
                return false;
            }
            if (LanguageState.Value !=
                    objCadSubstValue.LanguageState.Value) {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Row object with three integer columns and the string ObjectName. None of them is declared as
    /// DataFieldIntegerId, including SurrogateId.
    /// </summary>
    public class DataObjectCadSurrogate :
        DataObjectTableCad {
        public readonly DataFieldInteger ProjectId;
        public readonly DataFieldInteger VariantId;
        public readonly DataFieldString ObjectName;
        public readonly DataFieldInteger SurrogateId;

        /// <summary>
        /// Initialise the reference pointing to the data.
        /// </summary>
        /// <param name="dataCollectionCadSurrogate">The data of this object.</param>
        public DataObjectCadSurrogate(
            DataCollectionCadSurrogate dataCollectionCadSurrogate) :
            base(dataCollectionCadSurrogate) {
            // Four fields, each paired with the provider member of the same name through the
            // collection argument and owned by this instance.
            ProjectId = new DataFieldInteger(this,
                    dataCollectionCadSurrogate.DataProviderCadSurrogate.ProjectId);
            VariantId = new DataFieldInteger(this,
                    dataCollectionCadSurrogate.DataProviderCadSurrogate.VariantId);
            ObjectName = new DataFieldString(this,
                    dataCollectionCadSurrogate.DataProviderCadSurrogate.ObjectName);
            SurrogateId = new DataFieldInteger(this,
                    dataCollectionCadSurrogate.DataProviderCadSurrogate.SurrogateId);
        }

        /// <summary>
        /// Check if this object is equal to the given one.
        /// </summary>
        /// <param name="obj">The other object.</param>
        /// <returns>True if all fields are equal.</returns>
        public override bool IsEqualTo(DataObjectTableCad obj) {
            // Equal when the base comparison passes, the argument is a DataObjectCadSurrogate, and
            // ProjectId, VariantId, ObjectName and SurrogateId all match.
            if (!base.IsEqualTo(obj)) {
                return false;
            }
            DataObjectCadSurrogate objCadSurrogate = obj as DataObjectCadSurrogate;
            if (objCadSurrogate == null) {
                return false;
            }

            if (ProjectId.Value !=
                objCadSurrogate.ProjectId.Value) {
                return false;
            }
            if (VariantId.Value !=
                    objCadSurrogate.VariantId.Value) {
                return false;
            }
            // ObjectName is compared only when ProjectId and VariantId already matched. For
            // example, project 1 and variant 2 on both sides with different names returns false
            // here.
            if (ObjectName.Value !=
                    objCadSurrogate.ObjectName.Value) {
                return false;
            }
            if (SurrogateId.Value !=
                    objCadSurrogate.SurrogateId.Value) {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Definition der Typen d. Stücklistenobjekte.
    /// </summary>
    public class DataObjectCadTypeId :
        DataObjectTableCad {
        /// <summary>
        /// Only TypeId uses DataFieldIntegerId. Name and Description are string fields, and
        /// ObjectKindId is a plain integer field.
        /// </summary>
        public readonly DataFieldIntegerId TypeId;
        public readonly DataFieldString Name;
        public readonly DataFieldString Description;
        public readonly DataFieldInteger ObjectKindId;

        /// <summary>
        /// Initialise the reference pointing to the data.
        /// </summary>
        /// <param name="dataCollectionCadTypeId">The data of this object.</param>
        public DataObjectCadTypeId(
            DataCollectionCadTypeId dataCollectionCadTypeId) :
            base(dataCollectionCadTypeId) {
            // Builds the four fields in declaration order from the collection's provider, each
            // owned by this instance.
            TypeId = new DataFieldIntegerId(this,
                    dataCollectionCadTypeId.DataProviderCadTypeId.TypeId);
            Name = new DataFieldString(this,
                    dataCollectionCadTypeId.DataProviderCadTypeId.Name);
            Description = new DataFieldString(this,
                    dataCollectionCadTypeId.DataProviderCadTypeId.Description);
            ObjectKindId = new DataFieldInteger(this,
                    dataCollectionCadTypeId.DataProviderCadTypeId.ObjectKindId);
        }

        /// <summary>
        /// Check if this object is equal to the given one.
        /// </summary>
        /// <param name="obj">The other object.</param>
        /// <returns>True if all fields are equal.</returns>
        public override bool IsEqualTo(DataObjectTableCad obj) {
            // Equal when the base comparison passes, the argument is a DataObjectCadTypeId, and
            // TypeId, Name, Description and ObjectKindId all match.
            if (!base.IsEqualTo(obj)) {
                return false;
            }
            DataObjectCadTypeId objCadTypeId = obj as DataObjectCadTypeId;
            if (objCadTypeId == null) {
                return false;
            }

            if (TypeId.Value !=
                objCadTypeId.TypeId.Value) {
                return false;
            }
            if (Name.Value !=
                    objCadTypeId.Name.Value) {
                return false;
            }
            // Description takes part in equality, so two rows with the same TypeId and Name but
            // different descriptions are not equal.
            if (Description.Value !=
                    objCadTypeId.Description.Value) {
                return false;
            }
            if (ObjectKindId.Value !=
                    objCadTypeId.ObjectKindId.Value) {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Definition der Werte-Typen.
    /// </summary>
    public class DataObjectCadValueKind :
        DataObjectTableCad {
        /// <summary>
        /// Only ValueKindId uses DataFieldIntegerId. There are two string fields, Name and
        /// Description, and two plain integer fields, NormId and LanguageId.
        /// </summary>
        public readonly DataFieldIntegerId ValueKindId;
        public readonly DataFieldString Name;
        public readonly DataFieldString Description;
        public readonly DataFieldInteger NormId;
        public readonly DataFieldInteger LanguageId;

        /// <summary>
        /// Initialise the reference pointing to the data.
        /// </summary>
        /// <param name="dataCollectionCadValueKind">The data of this object.</param>
        public DataObjectCadValueKind(
            DataCollectionCadValueKind dataCollectionCadValueKind) :
            base(dataCollectionCadValueKind) {
            // Five fields are created from the provider members of the same names, each given this
            // instance as its owner.
            ValueKindId = new DataFieldIntegerId(this,
                    dataCollectionCadValueKind.DataProviderCadValueKind.ValueKindId);
            Name = new DataFieldString(this,
                    dataCollectionCadValueKind.DataProviderCadValueKind.Name);
            Description = new DataFieldString(this,
                    dataCollectionCadValueKind.DataProviderCadValueKind.Description);
            NormId = new DataFieldInteger(this,
                    dataCollectionCadValueKind.DataProviderCadValueKind.NormId);
            LanguageId = new DataFieldInteger(this,
                    dataCollectionCadValueKind.DataProviderCadValueKind.LanguageId);
        }

        /// <summary>
        /// Check if this object is equal to the given one.
        /// </summary>
        /// <param name="obj">The other object.</param>
        /// <returns>True if all fields are equal.</returns>
        public override bool IsEqualTo(DataObjectTableCad obj) {
            // Equal when the base comparison passes, the argument is a DataObjectCadValueKind, and
            // all five field values match in declaration order.
            if (!base.IsEqualTo(obj)) {
                return false;
            }
            DataObjectCadValueKind objCadValueKind = obj as DataObjectCadValueKind;
            if (objCadValueKind == null) {
                return false;
            }

            if (ValueKindId.Value !=
                objCadValueKind.ValueKindId.Value) {
                return false;
            }
            if (Name.Value !=
                    objCadValueKind.Name.Value) {
                return false;
            }
            if (Description.Value !=
                    objCadValueKind.Description.Value) {
                return false;
            }
            // For example, identical ValueKindId, Name and Description with NormId 1 against 4
            // returns false here, and LanguageId is not read.
            if (NormId.Value !=
                    objCadValueKind.NormId.Value) {
                return false;
            }
            if (LanguageId.Value !=
                    objCadValueKind.LanguageId.Value) {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Varianten der Stücklisten des inneren Ausbaus.
    /// </summary>
    public class DataObjectCadVariant :
        DataObjectTableCad {
        /// <summary>
        /// Row object with six columns. VariantId is the DataFieldIntegerId field; Name and
        /// BaudProject are strings, and ProjectId, CalcVersion and BaudVariant are plain integers.
        /// </summary>
        public readonly DataFieldIntegerId VariantId;
        public readonly DataFieldInteger ProjectId;
        public readonly DataFieldString Name;
        public readonly DataFieldInteger CalcVersion;
        public readonly DataFieldString BaudProject;
        public readonly DataFieldInteger BaudVariant;

        /// <summary>
        /// Initialise the reference pointing to the data.
        /// </summary>
        /// <param name="dataCollectionCadVariant">The data of this object.</param>
        public DataObjectCadVariant(
            DataCollectionCadVariant dataCollectionCadVariant) :
            base(dataCollectionCadVariant) {
            // Each of the six fields is built from this instance and the provider member of the
            // same name, in declaration order.
            VariantId = new DataFieldIntegerId(this,
                    dataCollectionCadVariant.DataProviderCadVariant.VariantId);
            ProjectId = new DataFieldInteger(this,
                    dataCollectionCadVariant.DataProviderCadVariant.ProjectId);
            Name = new DataFieldString(this,
                    dataCollectionCadVariant.DataProviderCadVariant.Name);
            CalcVersion = new DataFieldInteger(this,
                    dataCollectionCadVariant.DataProviderCadVariant.CalcVersion);
            BaudProject = new DataFieldString(this,
                    dataCollectionCadVariant.DataProviderCadVariant.BaudProject);
            BaudVariant = new DataFieldInteger(this,
                    dataCollectionCadVariant.DataProviderCadVariant.BaudVariant);
        }

        /// <summary>
        /// Check if this object is equal to the given one.
        /// </summary>
        /// <param name="obj">The other object.</param>
        /// <returns>True if all fields are equal.</returns>
        public override bool IsEqualTo(DataObjectTableCad obj) {
            // Equal when the base comparison passes, the argument is a DataObjectCadVariant, and
            // all six field values match; checks stop at the first difference.
            if (!base.IsEqualTo(obj)) {
                return false;
            }
            DataObjectCadVariant objCadVariant = obj as DataObjectCadVariant;
            if (objCadVariant == null) {
                return false;
            }

            if (VariantId.Value !=
                objCadVariant.VariantId.Value) {
                return false;
            }
            if (ProjectId.Value !=
                    objCadVariant.ProjectId.Value) {
                return false;
            }
            if (Name.Value !=
                    objCadVariant.Name.Value) {
                return false;
            }
            if (CalcVersion.Value !=
                    objCadVariant.CalcVersion.Value) {
                return false;
            }
            // BaudProject is a string field and BaudVariant an integer field, so these two are
            // compared as different value kinds.
            if (BaudProject.Value !=
                    objCadVariant.BaudProject.Value) {
                return false;
            }
            if (BaudVariant.Value !=
                    objCadVariant.BaudVariant.Value) {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Kostenplan
    /// </summary>
    public class DataObjectCost :
        DataObjectTableCad {
        /// <summary>
        /// The only class in this file with DataFieldDouble fields: Multiplier, Quantity, Price and
        /// Value. CostId is its DataFieldIntegerId field.
        /// </summary>
        public readonly DataFieldIntegerId CostId;
        public readonly DataFieldInteger VariantId;
        public readonly DataFieldString CostName;
        public readonly DataFieldString QuantCode;
        public readonly DataFieldString Formula;
        public readonly DataFieldInteger Flags;
        public readonly DataFieldDouble Multiplier;
        public readonly DataFieldDouble Quantity;
        public readonly DataFieldDouble Price;
        public readonly DataFieldDouble Value;

        /// <summary>
        /// Initialise the reference pointing to the data.
        /// </summary>
        /// <param name="dataCollectionCost">The data of this object.</param>
        public DataObjectCost(
            DataCollectionCost dataCollectionCost) :
            base(dataCollectionCost) {
            // Ten fields are built from the provider members of the same names, each owned by this
            // instance, in declaration order.
            CostId = new DataFieldIntegerId(this,
                    dataCollectionCost.DataProviderCost.CostId);
            VariantId = new DataFieldInteger(this,
                    dataCollectionCost.DataProviderCost.VariantId);
            CostName = new DataFieldString(this,
                    dataCollectionCost.DataProviderCost.CostName);
            QuantCode = new DataFieldString(this,
                    dataCollectionCost.DataProviderCost.QuantCode);
            Formula = new DataFieldString(this,
                    dataCollectionCost.DataProviderCost.Formula);
            Flags = new DataFieldInteger(this,
                    dataCollectionCost.DataProviderCost.Flags);
            Multiplier = new DataFieldDouble(this,
                    dataCollectionCost.DataProviderCost.Multiplier);
            Quantity = new DataFieldDouble(this,
                    dataCollectionCost.DataProviderCost.Quantity);
            Price = new DataFieldDouble(this,
                    dataCollectionCost.DataProviderCost.Price);
            Value = new DataFieldDouble(this,
                    dataCollectionCost.DataProviderCost.Value);
        }

        /// <summary>
        /// Check if this object is equal to the given one.
        /// </summary>
        /// <param name="obj">The other object.</param>
        /// <returns>True if all fields are equal.</returns>
        public override bool IsEqualTo(DataObjectTableCad obj) {
            // Equal when the base comparison passes, the argument is a DataObjectCost, and all ten
            // field values match, from CostId through Value.
            if (!base.IsEqualTo(obj)) {
                return false;
            }
            DataObjectCost objCost = obj as DataObjectCost;
            if (objCost == null) {
                return false;
            }

            if (CostId.Value !=
                objCost.CostId.Value) {
                return false;
            }
            if (VariantId.Value !=
                    objCost.VariantId.Value) {
                return false;
            }
            if (CostName.Value !=
                    objCost.CostName.Value) {
                return false;
            }
            if (QuantCode.Value !=
                    objCost.QuantCode.Value) {
                return false;
            }
            if (Formula.Value !=
                    objCost.Formula.Value) {
                return false;
            }
            if (Flags.Value !=
                    objCost.Flags.Value) {
                return false;
            }
            // The double fields are compared with != and this code applies no tolerance. For
            // example, Multiplier 1.5 against 1.5000001 makes the objects unequal.
            if (Multiplier.Value !=
                    objCost.Multiplier.Value) {
                return false;
            }
            if (Quantity.Value !=
                    objCost.Quantity.Value) {
                return false;
            }
            if (Price.Value !=
                    objCost.Price.Value) {
                return false;
            }
            // Value is compared last, so a difference in any earlier field returns before it is
            // read.
            if (Value.Value !=
                    objCost.Value.Value) {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Ten fields like DataObjectCost, but none of them is a double. AssignId is the
    /// DataFieldIntegerId field, CostName, Formula and Conditions are strings, and the other six
    /// are plain integers.
    /// </summary>
    public class DataObjectCostAssign :
        DataObjectTableCad {
        public readonly DataFieldIntegerId AssignId;
        public readonly DataFieldString CostName;
        public readonly DataFieldInteger ObjectKindId;
        public readonly DataFieldInteger TypeId;
        public readonly DataFieldInteger ValueKindId;
        public readonly DataFieldInteger CraftId;
        public readonly DataFieldString Formula;
        public readonly DataFieldString Conditions;
        public readonly DataFieldInteger LanguageId;
        public readonly DataFieldInteger LanguageState;

        /// <summary>
        /// Initialise the reference pointing to the data.
        /// </summary>
        /// <param name="dataCollectionCostAssign">The data of this object.</param>
        public DataObjectCostAssign(
            DataCollectionCostAssign dataCollectionCostAssign) :
            base(dataCollectionCostAssign) {
            // Each field is created from this instance and the provider member of the same name,
            // reached through the collection argument.
            AssignId = new DataFieldIntegerId(this,
                    dataCollectionCostAssign.DataProviderCostAssign.AssignId);
            CostName = new DataFieldString(this,
                    dataCollectionCostAssign.DataProviderCostAssign.CostName);
            ObjectKindId = new DataFieldInteger(this,
                    dataCollectionCostAssign.DataProviderCostAssign.ObjectKindId);
            TypeId = new DataFieldInteger(this,
                    dataCollectionCostAssign.DataProviderCostAssign.TypeId);
            ValueKindId = new DataFieldInteger(this,
                    dataCollectionCostAssign.DataProviderCostAssign.ValueKindId);
            CraftId = new DataFieldInteger(this,
                    dataCollectionCostAssign.DataProviderCostAssign.CraftId);
            Formula = new DataFieldString(this,
                    dataCollectionCostAssign.DataProviderCostAssign.Formula);
            Conditions = new DataFieldString(this,
                    dataCollectionCostAssign.DataProviderCostAssign.Conditions);
            LanguageId = new DataFieldInteger(this,
                    dataCollectionCostAssign.DataProviderCostAssign.LanguageId);
            LanguageState = new DataFieldInteger(this,
                    dataCollectionCostAssign.DataProviderCostAssign.LanguageState);
        }

        /// <summary>
        /// Check if this object is equal to the given one.
        /// </summary>
        /// <param name="obj">The other object.</param>
        /// <returns>True if all fields are equal.</returns>
        public override bool IsEqualTo(DataObjectTableCad obj) {
            // Base comparison first, then the type test, then ten field comparisons in declaration
            // order; any failing step returns false.
            if (!base.IsEqualTo(obj)) {
                return false;
            }
            DataObjectCostAssign objCostAssign = obj as DataObjectCostAssign;
            if (objCostAssign == null) {
                return false;
            }

            // For example, AssignId 12 on both sides with CostName equal and CraftId 3 against 4
            // returns false at CraftId, and Formula, Conditions, LanguageId and LanguageState are
            // not read.
            if (AssignId.Value !=
                objCostAssign.AssignId.Value) {
                return false;
            }
            if (CostName.Value !=
                    objCostAssign.CostName.Value) {
                return false;
            }
            if (ObjectKindId.Value !=
                    objCostAssign.ObjectKindId.Value) {
                return false;
            }
            if (TypeId.Value !=
                    objCostAssign.TypeId.Value) {
                return false;
            }
            if (ValueKindId.Value !=
                    objCostAssign.ValueKindId.Value) {
                return false;
            }
            if (CraftId.Value !=
                    objCostAssign.CraftId.Value) {
                return false;
            }
            if (Formula.Value !=
                    objCostAssign.Formula.Value) {
                return false;
            }
            // Conditions is compared as a whole string, so any difference in the stored text makes
            // two assignments unequal.
            if (Conditions.Value !=
                    objCostAssign.Conditions.Value) {
                return false;
            }
            if (LanguageId.Value !=
                    objCostAssign.LanguageId.Value) {
                return false;
            }
            if (LanguageState.Value !=
                    objCostAssign.LanguageState.Value) {
                return false;
            }
            return true;
        }
    }
}
#pragma warning restore 0108
