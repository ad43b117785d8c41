namespace synoTro
{
    // exGrid列的输入类型
    public enum GridColumnInputType
    {
        TextColumm,
        /// <summary>
        /// exGrid.CellsIncrease treats intCol through Decimal as one range; keep them adjacent.
        /// </summary>
        intCol,
        Single,
        Double,
        Decimal,
        PercentCol,
        DateColumn,
        yyyymmColumn,
        comboCol,
        BoolCol
    }
}
