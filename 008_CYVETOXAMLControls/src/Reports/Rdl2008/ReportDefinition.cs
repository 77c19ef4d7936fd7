namespace CYVETO.XAMLControls.Reports.Rdl2008
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public enum BackgroundImageTypeSource
    {
        External,
        Embedded,
        Database,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public enum ChartDataPointTypeDataElementOutput
    {
        Output,
        NoOutput,
        ContentsOnly,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public enum ChartDerivedSeriesTypeDerivedSeriesFormula
    {
        RuningTotal,
        RuningAverage,
        MoneyFlow,
        OnBalanceVolume,
        NegativeVoluneIndex,
        PositiveVolumeIndex,
        PriceVolumeTrend,
        AccumulationDistribution,
        Forecasting,
        StandardDeviation,
        AverageTruerance,
        EaseOfMovement,
        MassIndex,
        Performance,
        RateOfChange,
        RelativeStrengthIndex,
        TRIX,
        MACD,
        CommodityChannelIndex,
        TTestEqualVariances,
        TTestUnequalVariances,
        TTestPaired,
        ZTest,
        FTest,
        Covariance,
        Correlation,
        Anova,
        TDistribution,
        FDistribution,
        NormalDistribution,
        InverseTDistribution,
        InverseFDistribution,
        InverseNormalDistribution,
        Mean,
        Variance,
        Median,
        BetaFunction,
        GammaFunction,
        MovingAverage,
        ExponentialMovingAverage,
        TriangularMovingAverage,
        WeightedMovingAverage,
        BollingerBands,
        MedianPrice,
        TypicalPrice,
        WeightedClose,
        Envelopes,
        StochasticIndicator,
        ChaikinOscillator,
        DetrendedPriceOscillator,
        VolatilityChankins,
        VolumeOscillator,
        WilliansR,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public enum ChartLegendColumnTypeColumnType
    {
        Text,
        SeriesSymbol,
    }
}
