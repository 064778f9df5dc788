using System;
using System.Globalization;
using System.Windows.Controls;
using AlroVex.SI.Resources;

namespace AlroVex.SI.UI.Controls
{
    /// <summary>
    /// Checks the text of a numeric input against its data item in the resources database: the
    /// item gives the number type and display precision, and the range for the site's base model
    /// and control type gives the bounds and units.
    /// </summary>
    public class DataItemValidationRule : ValidationRule
    {
        private string _dataItemName;
        private DataItem_numeric _dataItem;
        private DataItemRange_numeric _range;

        public DataItemValidationRule()
        {
            BaseModelID = -1;
            ControlType = -1;
        }

        public string DataItemName
        {
            get { return _dataItemName; }
            set
            {
                _dataItemName = value;
                _dataItem = SIResourceManager.GetNumericDataItem(value);
                ResetInputRange();
            }
        }

        /// <summary>
        /// Base model of the site; -1 takes the ranges that apply to every model.
        /// </summary>
        public int BaseModelID { get; set; }

        /// <summary>
        /// Control type of the site; -1 takes the ranges that apply to every control type.
        /// </summary>
        public int ControlType { get; set; }

        public enumSIDataItemDataType DataType
        {
            get { return _dataItem == null ? enumSIDataItemDataType.Float : (enumSIDataItemDataType)_dataItem.Datatype; }
        }

        public int MinDisplayPrecision
        {
            get { return _dataItem == null ? 0 : _dataItem.Min_display_precision; }
        }

        /// <summary>
        /// Units of the range, or an empty string.
        /// </summary>
        public string Units
        {
            get
            {
                string units = (_range == null || String.IsNullOrEmpty(_range.Units_resource)) ? null
                    : SIResourceManager.GetStringResource(_range.Units_resource);
                return units ?? string.Empty;
            }
        }

        /// <summary>
        /// The allowed range as text, e.g. "0 - 100 %"; empty when the item has no range.
        /// </summary>
        public string RangeText
        {
            get
            {
                if (_range == null)
                {
                    return string.Empty;
                }
                string text = string.Format(CultureInfo.CurrentCulture, "{0} - {1}", _range.Minimum, _range.Maximum);
                return Units == string.Empty ? text : string.Format("{0} {1}", text, Units);
            }
        }

        /// <summary>
        /// Looks the range up again after the name, base model or control type changed.
        /// </summary>
        public void ResetInputRange()
        {
            _range = SIResourceManager.GetRangeItem(_dataItem, BaseModelID, ControlType);
        }

        /// <summary>
        /// Valid when the text is a number of the item's type within the range; the values are
        /// compared as the float columns hold them. The error is the allowed range.
        /// </summary>
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string text = (value as string ?? string.Empty).Trim();
            float number;
            bool valid;
            if (DataType == enumSIDataItemDataType.Integer)
            {
                int integer;
                valid = int.TryParse(text, NumberStyles.Integer, cultureInfo, out integer);
                number = integer;
            }
            else
            {
                valid = float.TryParse(text, NumberStyles.Float, cultureInfo, out number);
            }
            if (valid && _range != null)
            {
                valid = number >= _range.Minimum && number <= _range.Maximum;
            }
            return valid ? ValidationResult.ValidResult
                : new ValidationResult(false, RangeText);
        }
    }
}
