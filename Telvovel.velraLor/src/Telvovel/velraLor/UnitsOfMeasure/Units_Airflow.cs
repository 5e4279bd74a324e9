/*
 * Declares five airflow types, paired by the factory with CFM_TO_LPS, CFMSQFT_TO_LSSQM,
 * CFM_PERSON, PCT_SUPPLY_AIR and ACH. They hold no data of their own; the runtime type alone fixes
 * the unit, so each needs its own class and its own case in TryCreate.
 */
using System;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.UnitsOfMeasure
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("D9026DE4-BF12-491E-A70A-5EC141A860EE")]
    [ComVisible(true)]
    public class Airflow_CFM: DimensionedQuantity
    {
        public Airflow_CFM(float v) : base(v) { }
    }

    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("FBCAF5DD-DF3A-4355-B1F1-9CD1339DF90E")]
    [ComVisible(true)]
    public class Airflow_CFMSQFT: DimensionedQuantity
    {
        public Airflow_CFMSQFT(float v) : base(v) { }
    }

    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("EC693E2F-8231-4CCA-8636-A528447997F0")]
    [ComVisible(true)]
    public class Airflow_CFMPerson: DimensionedQuantity
    {
        public Airflow_CFMPerson(float v) : base(v) { }
    }

    /// <summary>
    /// A separate type from Percentage, so mixing the two in + or Sum throws.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("DB950719-271B-4209-9151-AEFA0143AD66")]
    [ComVisible(true)]
    public class Airflow_PCTSupply: DimensionedQuantity
    {
        public Airflow_PCTSupply(float v) : base(v) { }
    }

    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("CD434F17-E61D-4021-BA09-9900C62F730C")]
    [ComVisible(true)]
    public class Airflow_ACH: DimensionedQuantity
    {
        public Airflow_ACH(float v) : base(v) { }
    }
}
