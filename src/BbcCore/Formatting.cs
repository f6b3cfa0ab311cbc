using System;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraEditors;

namespace BbcCore
{
    /// <summary>Formats values by their unit of measure (UnitsOfMeasure: its type and decimal places).</summary>
    public static class Formatting
    {
        /// <summary>The unit's type, such as "Unit", "Length", "Area" or "Volume"; null for an unknown unit.</summary>
        public static string GetUnitOfMeasureType(int unitOfMeasureId)
        {
            DataRow unit = GetUnitOfMeasure(unitOfMeasureId);
            return unit == null || unit["Type"] == DBNull.Value ? null : (string)unit["Type"];
        }

        /// <summary>Makes editor take a number with as many decimals as the unit has (two for an unknown unit).</summary>
        public static void SetMaskFormat(TextEdit editor, int unitOfMeasureId)
        {
            DataRow unit = GetUnitOfMeasure(unitOfMeasureId);
            int decimals = unit == null ? 2 : Convert.ToInt32(unit["DecimalPlaces"]);
            editor.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            editor.Properties.MaskSettings.Set("mask", "N" + decimals);
            editor.Properties.MaskSettings.Set("valueType", typeof(decimal));
            editor.Properties.Mask.UseMaskAsDisplayFormat = true;
        }

        private static DataRow GetUnitOfMeasure(int unitOfMeasureId)
        {
            SqlCommand command = new SqlCommand("SELECT Type, DecimalPlaces FROM UnitsOfMeasure WHERE UnitOfMeasureId = @UnitOfMeasureId");
            command.Parameters.AddWithValue("@UnitOfMeasureId", unitOfMeasureId);
            DataTable table = DatabaseOperations.SqlFillDataTable(command);
            return table.Rows.Count == 0 ? null : table.Rows[0];
        }
    }
}
