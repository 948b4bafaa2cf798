/*
 * Gives fixed numeric ids to table rows, columns and items as compile-time constants. Static
 * classes hold DataItem constants, each enum names the columns or rows of one table, and a few
 * static classes only nest enums to group them. There are no methods and no shared state, and
 * calls need no order, because every value is fixed when the code compiles. A member name is
 * unique only inside its own type, so several enums reuse names such as PRES, VOL or
 * Moving_Duration_h, while no number in the file repeats. The numbers run from 100001 to 100999
 * without a gap, then 101280 to 101286, then 102290 to 102294.
 */
namespace RalnoTo.Questor.DataAccess
{
    // Ids of the technical and cost tables and items that the callers name and that no generated id file
    // of the data access holds. Written from the callers: the members take running numbers above the DataItem
    // range (so a member that callers cast to DataItem names its own row), and the data files
    // (Questor/data) store the tables and rows under the same numbers. A class of DataItem constants
    // stands where the callers pass the members to GetItem as data items.
    public static class TabTXSecondaryBulksBasebulks
    {
        /// <summary>
        /// Each unit here gets a block of six running numbers in a fixed order: WtBulkSum, OwfSum,
        /// Piping, Electrical, Instruments, then Other or Others. So this block takes 100001 to
        /// 100006 and the next block starts at 100007. Every value is written out, so moving a line
        /// changes no number. A member inserted with the next free running number would repeat one
        /// that already follows it. Blocks that break the six-row layout are marked where they
        /// start.
        /// </summary>
        public const DataItem PtfwtpipesAndSpoolsWtBulkSum = (DataItem)100001;
        public const DataItem PtfwtpipesAndSpoolsOwfSum = (DataItem)100002;
        public const DataItem PtfwtpipesAndSpoolsPiping = (DataItem)100003;
        public const DataItem PtfwtpipesAndSpoolsElectrical = (DataItem)100004;
        public const DataItem PtfwtpipesAndSpoolsInstruments = (DataItem)100005;
        public const DataItem PtfwtpipesAndSpoolsOther = (DataItem)100006;
        /// <summary>
        /// Wellhead takes twelve numbers, 100007 to 100018, because each of its six rows is
        /// followed at once by its Highpressure twin: WellheadPiping is 100011 and
        /// WellheadPipingHighpressure is 100012. Its fifth pair is named WellheadIecsInstruments,
        /// not WellheadInstruments, and code must use that exact name.
        /// </summary>
        public const DataItem WellheadWtBulkSum = (DataItem)100007;
        public const DataItem WellheadWtBulkSumHighpressure = (DataItem)100008;
        public const DataItem WellheadOwfSum = (DataItem)100009;
        public const DataItem WellheadOwfSumHighpressure = (DataItem)100010;
        public const DataItem WellheadPiping = (DataItem)100011;
        public const DataItem WellheadPipingHighpressure = (DataItem)100012;
        public const DataItem WellheadElectrical = (DataItem)100013;
        public const DataItem WellheadElectricalHighpressure = (DataItem)100014;
        public const DataItem WellheadIecsInstruments = (DataItem)100015;
        public const DataItem WellheadIecsInstrumentsHighpressure = (DataItem)100016;
        public const DataItem WellheadOther = (DataItem)100017;
        public const DataItem WellheadOtherHighpressure = (DataItem)100018;
        /// <summary>
        /// WellheadManifolds repeats the interleaved layout of Wellhead over 100019 to 100030. A
        /// plain row at an odd number n has its Highpressure twin at n + 1, as with
        /// WellheadManifoldsOther at 100029 and WellheadManifoldsOtherHighpressure at 100030.
        /// </summary>
        public const DataItem WellheadManifoldsWtBulkSum = (DataItem)100019;
        public const DataItem WellheadManifoldsWtBulkSumHighpressure = (DataItem)100020;
        public const DataItem WellheadManifoldsOwfSum = (DataItem)100021;
        public const DataItem WellheadManifoldsOwfSumHighpressure = (DataItem)100022;
        public const DataItem WellheadManifoldsPiping = (DataItem)100023;
        public const DataItem WellheadManifoldsPipingHighpressure = (DataItem)100024;
        public const DataItem WellheadManifoldsElectrical = (DataItem)100025;
        public const DataItem WellheadManifoldsElectricalHighpressure = (DataItem)100026;
        public const DataItem WellheadManifoldsInstruments = (DataItem)100027;
        public const DataItem WellheadManifoldsInstrumentsHighpressure = (DataItem)100028;
        public const DataItem WellheadManifoldsOther = (DataItem)100029;
        public const DataItem WellheadManifoldsOtherHighpressure = (DataItem)100030;
        /// <summary>
        /// From MmMeter on, the plain block of six resumes, starting at 100031, right after the
        /// last Highpressure twin.
        /// </summary>
        public const DataItem MmMeterWtBulkSum = (DataItem)100031;
        public const DataItem MmMeterOwfSum = (DataItem)100032;
        public const DataItem MmMeterPiping = (DataItem)100033;
        public const DataItem MmMeterElectrical = (DataItem)100034;
        public const DataItem MmMeterInstruments = (DataItem)100035;
        public const DataItem MmMeterOther = (DataItem)100036;
        public const DataItem MpPigWtBulkSum = (DataItem)100037;
        public const DataItem MpPigOwfSum = (DataItem)100038;
        public const DataItem MpPigPiping = (DataItem)100039;
        public const DataItem MpPigElectrical = (DataItem)100040;
        public const DataItem MpPigInstruments = (DataItem)100041;
        public const DataItem MpPigOther = (DataItem)100042;
        /// <summary>
        /// Opseparation ends its block with Others, where Ptfwtpipes, Wellhead, MmMeter and MpPig
        /// use Other. The spelling changes from group to group, so the name for the last category
        /// can't be built from one pattern and must be checked for each group.
        /// </summary>
        public const DataItem OpseparationWtBulkSum = (DataItem)100043;
        public const DataItem OpseparationOwfSum = (DataItem)100044;
        public const DataItem OpseparationPiping = (DataItem)100045;
        public const DataItem OpseparationElectrical = (DataItem)100046;
        public const DataItem OpseparationInstruments = (DataItem)100047;
        public const DataItem OpseparationOthers = (DataItem)100048;
        public const DataItem OpdehydrationWtBulkSum = (DataItem)100049;
        public const DataItem OpdehydrationOwfSum = (DataItem)100050;
        public const DataItem OpdehydrationPiping = (DataItem)100051;
        public const DataItem OpdehydrationElectrical = (DataItem)100052;
        public const DataItem OpdehydrationInstruments = (DataItem)100053;
        public const DataItem OpdehydrationOthers = (DataItem)100054;
        public const DataItem OpheatingWtBulkSum = (DataItem)100055;
        public const DataItem OpheatingOwfSum = (DataItem)100056;
        public const DataItem OpheatingPiping = (DataItem)100057;
        public const DataItem OpheatingElectrical = (DataItem)100058;
        public const DataItem OpheatingInstruments = (DataItem)100059;
        public const DataItem OpheatingOthers = (DataItem)100060;
        public const DataItem OpffcoolingWtBulkSum = (DataItem)100061;
        public const DataItem OpffcoolingOwfSum = (DataItem)100062;
        public const DataItem OpffcoolingPiping = (DataItem)100063;
        public const DataItem OpffcoolingElectrical = (DataItem)100064;
        public const DataItem OpffcoolingInstruments = (DataItem)100065;
        public const DataItem OpffcoolingOthers = (DataItem)100066;
        public const DataItem OpsatcoolingWtBulkSum = (DataItem)100067;
        public const DataItem OpsatcoolingOwfSum = (DataItem)100068;
        public const DataItem OpsatcoolingPiping = (DataItem)100069;
        public const DataItem OpsatcoolingElectrical = (DataItem)100070;
        public const DataItem OpsatcoolingInstruments = (DataItem)100071;
        public const DataItem OpsatcoolingOthers = (DataItem)100072;
        public const DataItem OppheheatingWtBulkSum = (DataItem)100073;
        public const DataItem OppheheatingOwfSum = (DataItem)100074;
        public const DataItem OppheheatingPiping = (DataItem)100075;
        public const DataItem OppheheatingElectrical = (DataItem)100076;
        public const DataItem OppheheatingInstruments = (DataItem)100077;
        public const DataItem OppheheatingOthers = (DataItem)100078;
        /// <summary>
        /// This group's own name already contains OwfSum, so its second member reads
        /// OppheatingOwfSumOwfSum (100080). It is a different row from OppheheatingOwfSum (100074)
        /// in the block before, and the two names differ only in the letters before OwfSum.
        /// </summary>
        public const DataItem OppheatingOwfSumWtBulkSum = (DataItem)100079;
        public const DataItem OppheatingOwfSumOwfSum = (DataItem)100080;
        public const DataItem OppheatingOwfSumPiping = (DataItem)100081;
        public const DataItem OppheatingOwfSumElectrical = (DataItem)100082;
        public const DataItem OppheatingOwfSumInstruments = (DataItem)100083;
        public const DataItem OppheatingOwfSumOthers = (DataItem)100084;
        /// <summary>
        /// Oilexport keeps the block of six but names its fifth row OilexportIecsInstruments, at
        /// 100089, so no member named OilexportInstruments exists.
        /// </summary>
        public const DataItem OilexportWtBulkSum = (DataItem)100085;
        public const DataItem OilexportOwfSum = (DataItem)100086;
        public const DataItem OilexportPiping = (DataItem)100087;
        public const DataItem OilexportElectrical = (DataItem)100088;
        public const DataItem OilexportIecsInstruments = (DataItem)100089;
        public const DataItem OilexportOther = (DataItem)100090;
        public const DataItem OpigelWtBulkSum = (DataItem)100091;
        public const DataItem OpigelOwfSum = (DataItem)100092;
        public const DataItem OpigelPiping = (DataItem)100093;
        public const DataItem OpigelElectrical = (DataItem)100094;
        public const DataItem OpigelInstruments = (DataItem)100095;
        public const DataItem OpigelOther = (DataItem)100096;
        public const DataItem OdrybufferWtBulkSum = (DataItem)100097;
        public const DataItem OdrybufferOwfSum = (DataItem)100098;
        public const DataItem OdrybufferPiping = (DataItem)100099;
        public const DataItem OdrybufferElectrical = (DataItem)100100;
        public const DataItem OdrybufferInstruments = (DataItem)100101;
        public const DataItem OdrybufferOthers = (DataItem)100102;
        public const DataItem GpcoolingairWtBulkSum = (DataItem)100103;
        public const DataItem GpcoolingairOwfSum = (DataItem)100104;
        public const DataItem GpcoolingairPiping = (DataItem)100105;
        public const DataItem GpcoolingairElectrical = (DataItem)100106;
        public const DataItem GpcoolingairInstruments = (DataItem)100107;
        public const DataItem GpcoolingairOther = (DataItem)100108;
        public const DataItem GpseacoolingWtBulkSum = (DataItem)100109;
        public const DataItem GpseacoolingOwfSum = (DataItem)100110;
        public const DataItem GpseacoolingPiping = (DataItem)100111;
        public const DataItem GpseacoolingElectrical = (DataItem)100112;
        public const DataItem GpseacoolingInstruments = (DataItem)100113;
        public const DataItem GpseacoolingOthers = (DataItem)100114;
        public const DataItem MercuryremovalWtBulkSum = (DataItem)100115;
        public const DataItem MercuryremovalOwfSum = (DataItem)100116;
        public const DataItem MercuryremovalPiping = (DataItem)100117;
        public const DataItem MercuryremovalElectrical = (DataItem)100118;
        public const DataItem MercuryremovalInstruments = (DataItem)100119;
        public const DataItem MercuryremovalOthers = (DataItem)100120;
        /// <summary>
        /// In Gpsweetmempre, the last four rows carry Iecs in their names (Piping through Other,
        /// 100123 to 100126), while the first two rows don't.
        /// </summary>
        public const DataItem GpsweetmempreWtBulkSum = (DataItem)100121;
        public const DataItem GpsweetmempreOwfSum = (DataItem)100122;
        public const DataItem GpsweetmempreIecsPiping = (DataItem)100123;
        public const DataItem GpsweetmempreIecsElectrical = (DataItem)100124;
        public const DataItem GpsweetmempreIecsInstruments = (DataItem)100125;
        public const DataItem GpsweetmempreIecsOther = (DataItem)100126;
        /// <summary>
        /// Oco2membrane breaks the block of six. The twelve numbers from 100127 to 100138 go to
        /// Oco2membraneWtBulkSum, to Oco2membranePiping and to ten members named CHANGED plus two
        /// letters, whose names are kept as they stand. Their positions set their numbers, so the
        /// next group, Gpsweetamine, starts at 100139 rather than 100133.
        /// </summary>
        public const DataItem Oco2membraneWtBulkSum = (DataItem)100127;
        public const DataItem CHANGEDEQ = (DataItem)100128;
        public const DataItem CHANGEDFB = (DataItem)100129;
        public const DataItem CHANGEDJT = (DataItem)100130;
        public const DataItem Oco2membranePiping = (DataItem)100131;
        public const DataItem CHANGEDER = (DataItem)100132;
        public const DataItem CHANGEDES = (DataItem)100133;
        public const DataItem CHANGEDET = (DataItem)100134;
        public const DataItem CHANGEDEU = (DataItem)100135;
        public const DataItem CHANGEDEV = (DataItem)100136;
        public const DataItem CHANGEDEW = (DataItem)100137;
        public const DataItem CHANGEDEX = (DataItem)100138;
        public const DataItem GpsweetamineWtBulkSum = (DataItem)100139;
        public const DataItem GpsweetamineOwfSum = (DataItem)100140;
        public const DataItem GpsweetaminePiping = (DataItem)100141;
        public const DataItem GpsweetamineElectrical = (DataItem)100142;
        public const DataItem GpsweetamineInstruments = (DataItem)100143;
        public const DataItem GpsweetamineOther = (DataItem)100144;
        public const DataItem GpsweetvesselWtBulkSum = (DataItem)100145;
        public const DataItem GpsweetvesselOwfSum = (DataItem)100146;
        public const DataItem GpsweetvesselPiping = (DataItem)100147;
        public const DataItem GpsweetvesselElectrical = (DataItem)100148;
        public const DataItem GpsweetvesselInstruments = (DataItem)100149;
        public const DataItem GpsweetvesselOthers = (DataItem)100150;
        public const DataItem GpsweetbedWtBulkSum = (DataItem)100151;
        public const DataItem GpsweetbedOwfSum = (DataItem)100152;
        public const DataItem GpsweetbedPiping = (DataItem)100153;
        public const DataItem GpsweetbedElectrical = (DataItem)100154;
        public const DataItem GpsweetbedInstruments = (DataItem)100155;
        public const DataItem GpsweetbedOthers = (DataItem)100156;
        public const DataItem GpglycolWtBulkSum = (DataItem)100157;
        public const DataItem GpglycolOwfSum = (DataItem)100158;
        public const DataItem GpglycolPiping = (DataItem)100159;
        public const DataItem GpglycolElectrical = (DataItem)100160;
        public const DataItem GpglycolInstruments = (DataItem)100161;
        public const DataItem GpglycolOthers = (DataItem)100162;
        public const DataItem GpmolsievevesselWtBulkSum = (DataItem)100163;
        public const DataItem GpmolsievevesselOwfSum = (DataItem)100164;
        public const DataItem GpmolsievevesselPiping = (DataItem)100165;
        public const DataItem GpmolsievevesselElectrical = (DataItem)100166;
        public const DataItem GpmolsievevesselInstruments = (DataItem)100167;
        public const DataItem GpmolsievevesselOthers = (DataItem)100168;
        public const DataItem GpmolsievebedWtBulkSum = (DataItem)100169;
        public const DataItem GpmolsievebedOwfSum = (DataItem)100170;
        public const DataItem GpmolsievebedPiping = (DataItem)100171;
        public const DataItem GpmolsievebedElectrical = (DataItem)100172;
        public const DataItem GpmolsievebedInstruments = (DataItem)100173;
        public const DataItem GpmolsievebedOthers = (DataItem)100174;
        public const DataItem GpltsWtBulkSum = (DataItem)100175;
        public const DataItem GpltsOwfSum = (DataItem)100176;
        public const DataItem GpltsPiping = (DataItem)100177;
        public const DataItem GpltsElectrical = (DataItem)100178;
        public const DataItem GpltsInstruments = (DataItem)100179;
        public const DataItem GpltsOthers = (DataItem)100180;
        public const DataItem GprefrigWtBulkSum = (DataItem)100181;
        public const DataItem GprefrigOwfSum = (DataItem)100182;
        public const DataItem GprefrigPiping = (DataItem)100183;
        public const DataItem GprefrigElectrical = (DataItem)100184;
        public const DataItem GprefrigInstruments = (DataItem)100185;
        public const DataItem GprefrigOthers = (DataItem)100186;
        public const DataItem GpdpturboWtBulkSum = (DataItem)100187;
        public const DataItem GpdpturboOwfSum = (DataItem)100188;
        /// <summary>
        /// Gpmetering puts Piping last, at 100204, where every other block of six puts it third.
        /// Its Electrical, Instruments and Other rows therefore sit one place earlier than in other
        /// blocks, at 100201 to 100203, instead of at base + 3 to base + 5.
        /// </summary>
        public const DataItem GpdpturboPiping = (DataItem)100189;
        public const DataItem GpdpturboElectrical = (DataItem)100190;
        public const DataItem GpdpturboInstruments = (DataItem)100191;
        public const DataItem GpdpturboOthers = (DataItem)100192;
        public const DataItem GpstabuWtBulkSum = (DataItem)100193;
        public const DataItem GpstabuOwfSum = (DataItem)100194;
        public const DataItem GpstabuPiping = (DataItem)100195;
        public const DataItem GpstabuElectrical = (DataItem)100196;
        public const DataItem GpstabuInstruments = (DataItem)100197;
        public const DataItem GpstabuOthers = (DataItem)100198;
        public const DataItem GpmeteringWtBulkSum = (DataItem)100199;
        public const DataItem GpmeteringOwfSum = (DataItem)100200;
        public const DataItem GpmeteringElectrical = (DataItem)100201;
        public const DataItem GpmeteringInstruments = (DataItem)100202;
        public const DataItem GpmeteringOther = (DataItem)100203;
        public const DataItem GpmeteringPiping = (DataItem)100204;
        public const DataItem GaseocengturbWtBulkSum = (DataItem)100205;
        public const DataItem GaseocengturbOwfSum = (DataItem)100206;
        public const DataItem GaseocengturbPiping = (DataItem)100207;
        public const DataItem GaseocengturbElectrical = (DataItem)100208;
        public const DataItem GaseocengturbInstruments = (DataItem)100209;
        public const DataItem GaseocengturbOthers = (DataItem)100210;
        public const DataItem GaseocengelecWtBulkSum = (DataItem)100211;
        public const DataItem GaseocengelecOwfSum = (DataItem)100212;
        public const DataItem GaseocengelecPiping = (DataItem)100213;
        public const DataItem GaseocengelecElectrical = (DataItem)100214;
        public const DataItem GaseocengelecInstruments = (DataItem)100215;
        public const DataItem GaseocengelecOthers = (DataItem)100216;
        public const DataItem GaseoengreciprocatingWtBulkSum = (DataItem)100217;
        public const DataItem GaseoengreciprocatingOwfSum = (DataItem)100218;
        public const DataItem GaseoengreciprocatingPiping = (DataItem)100219;
        public const DataItem GaseoengreciprocatingElectrical = (DataItem)100220;
        public const DataItem GaseoengreciprocatingInstruments = (DataItem)100221;
        public const DataItem GaseoengreciprocatingOthers = (DataItem)100222;
        public const DataItem GaseoengelecWtBulkSum = (DataItem)100223;
        public const DataItem GaseoengelecOwfSum = (DataItem)100224;
        public const DataItem GaseoengelecPiping = (DataItem)100225;
        public const DataItem GaseoengelecElectrical = (DataItem)100226;
        public const DataItem GaseoengelecInstruments = (DataItem)100227;
        public const DataItem GaseoengelecOthers = (DataItem)100228;
        public const DataItem GaseocscrubberWtBulkSum = (DataItem)100229;
        public const DataItem GaseocscrubberOwfSum = (DataItem)100230;
        public const DataItem GaseocscrubberPiping = (DataItem)100231;
        public const DataItem GaseocscrubberElectrical = (DataItem)100232;
        public const DataItem GaseocscrubberInstruments = (DataItem)100233;
        public const DataItem GaseocscrubberOthers = (DataItem)100234;
        public const DataItem GaseoccoolerWtBulkSum = (DataItem)100235;
        public const DataItem GaseoccoolerOwfSum = (DataItem)100236;
        public const DataItem GaseoccoolerPiping = (DataItem)100237;
        public const DataItem GaseoccoolerElectrical = (DataItem)100238;
        public const DataItem GaseoccoolerInstruments = (DataItem)100239;
        public const DataItem GaseoccoolerOthers = (DataItem)100240;
        public const DataItem GaseocpigelWtBulkSum = (DataItem)100241;
        public const DataItem GaseocpigelOwfSum = (DataItem)100242;
        public const DataItem GaseocpigelPiping = (DataItem)100243;
        public const DataItem GaseocpigelElectrical = (DataItem)100244;
        public const DataItem GaseocpigelInstruments = (DataItem)100245;
        public const DataItem GaseocpigelOthers = (DataItem)100246;
        public const DataItem WiscfinefilterWtBulkSum = (DataItem)100247;
        public const DataItem WiscfinefilterOwfSum = (DataItem)100248;
        public const DataItem WiscfinefilterPiping = (DataItem)100249;
        public const DataItem WiscfinefilterElectrical = (DataItem)100250;
        public const DataItem WiscfinefilterInstruments = (DataItem)100251;
        public const DataItem WiscfinefilterOthers = (DataItem)100252;
        public const DataItem WiscdeaeratorWtBulkSum = (DataItem)100253;
        public const DataItem WiscdeaeratorOwfSum = (DataItem)100254;
        public const DataItem WiscdeaeratorPiping = (DataItem)100255;
        public const DataItem WiscdeaeratorElectrical = (DataItem)100256;
        public const DataItem WiscdeaeratorInstruments = (DataItem)100257;
        public const DataItem WiscdeaeratorOthers = (DataItem)100258;
        public const DataItem WiscsrWtBulkSum = (DataItem)100259;
        public const DataItem WiscsrOwfSum = (DataItem)100260;
        public const DataItem WiscsrPiping = (DataItem)100261;
        public const DataItem WiscsrElectrical = (DataItem)100262;
        public const DataItem WiscsrInstruments = (DataItem)100263;
        public const DataItem WiscsrOthers = (DataItem)100264;
        public const DataItem WiscufWtBulkSum = (DataItem)100265;
        public const DataItem WiscufOwfSum = (DataItem)100266;
        public const DataItem WiscufPiping = (DataItem)100267;
        public const DataItem WiscufElectrical = (DataItem)100268;
        public const DataItem WiscufInstruments = (DataItem)100269;
        public const DataItem WiscufOthers = (DataItem)100270;
        public const DataItem WiscmfWtBulkSum = (DataItem)100271;
        public const DataItem WiscmfOwfSum = (DataItem)100272;
        public const DataItem WiscmfPiping = (DataItem)100273;
        public const DataItem WiscmfElectrical = (DataItem)100274;
        public const DataItem WiscmfInstruments = (DataItem)100275;
        public const DataItem WiscmfOthers = (DataItem)100276;
        public const DataItem WiscpumpturbineWtBulkSum = (DataItem)100277;
        public const DataItem WiscpumpturbineOwfSum = (DataItem)100278;
        public const DataItem WiscpumpturbinePiping = (DataItem)100279;
        public const DataItem WiscpumpturbineElectrical = (DataItem)100280;
        public const DataItem WiscpumpturbineInstruments = (DataItem)100281;
        public const DataItem WiscpumpturbineOthers = (DataItem)100282;
        public const DataItem WiscpumpelecWtBulkSum = (DataItem)100283;
        public const DataItem WiscpumpelecOwfSum = (DataItem)100284;
        public const DataItem WiscpumpelecPiping = (DataItem)100285;
        public const DataItem WiscpumpelecElectrical = (DataItem)100286;
        public const DataItem WiscpumpelecInstruments = (DataItem)100287;
        public const DataItem WiscpumpelecOthers = (DataItem)100288;
        /// <summary>
        /// The next two groups also carry wtbulksum inside the group name, so
        /// WiscpumpelecacwtbulksumWtBulkSum (100289) repeats it. The names are kept as they stand,
        /// and each of these groups still takes six numbers.
        /// </summary>
        public const DataItem WiscpumpelecacwtbulksumWtBulkSum = (DataItem)100289;
        public const DataItem WiscpumpelecacwtbulksumOwfSum = (DataItem)100290;
        public const DataItem WiscpumpelecacwtbulksumPiping = (DataItem)100291;
        public const DataItem WiscpumpelecacwtbulksumElectrical = (DataItem)100292;
        public const DataItem WiscpumpelecacwtbulksumInstruments = (DataItem)100293;
        public const DataItem WiscpumpelecacwtbulksumOthers = (DataItem)100294;
        public const DataItem WiscpumpelecwcwtbulksumWtBulkSum = (DataItem)100295;
        public const DataItem WiscpumpelecwcwtbulksumOwfSum = (DataItem)100296;
        public const DataItem WiscpumpelecwcwtbulksumPiping = (DataItem)100297;
        public const DataItem WiscpumpelecwcwtbulksumElectrical = (DataItem)100298;
        public const DataItem WiscpumpelecwcwtbulksumInstruments = (DataItem)100299;
        public const DataItem WiscpumpelecwcwtbulksumOthers = (DataItem)100300;
        public const DataItem IecsiecsWtBulkSum = (DataItem)100301;
        public const DataItem IecsiecsOwfSum = (DataItem)100302;
        public const DataItem IecsiecsPiping = (DataItem)100303;
        public const DataItem IecsiecsElectrical = (DataItem)100304;
        public const DataItem IecsiecsInstruments = (DataItem)100305;
        public const DataItem IecsiecsOthers = (DataItem)100306;
        /// <summary>
        /// Mdf has only five rows and no OwfSum, so it takes 100307 to 100311. AmeQuarters
        /// therefore starts at 100312, five rather than six above Mdf's first number.
        /// </summary>
        public const DataItem MdfWtBulkSum = (DataItem)100307;
        public const DataItem MdfPiping = (DataItem)100308;
        public const DataItem MdfElectrical = (DataItem)100309;
        public const DataItem MdfInstruments = (DataItem)100310;
        public const DataItem MdfOthers = (DataItem)100311;
        public const DataItem AmeQuartersWtBulkSum = (DataItem)100312;
        public const DataItem AmeQuartersOwfSum = (DataItem)100313;
        public const DataItem AmeQuartersPiping = (DataItem)100314;
        public const DataItem AmeQuartersElectrical = (DataItem)100315;
        public const DataItem AmeQuartersInstruments = (DataItem)100316;
        public const DataItem AmeQuartersOther = (DataItem)100317;
        public const DataItem AmeBlastwallWtBulkSum = (DataItem)100318;
        public const DataItem AmeBlastwallOwfSum = (DataItem)100319;
        public const DataItem AmeBlastwallPiping = (DataItem)100320;
        public const DataItem AmeBlastwallElectrical = (DataItem)100321;
        public const DataItem AmeBlastwallInstruments = (DataItem)100322;
        public const DataItem AmeBlastwallOthers = (DataItem)100323;
        /// <summary>
        /// The Subsystems rows are grouped by category first and by subsystem second. The WtBulkSum
        /// rows of twenty-one subsystems come in a fixed order, then all their OwfSum rows, and so
        /// on through Others, giving 126 numbers from 100324 to 100449. The rows of one subsystem
        /// therefore lie 21 apart: SubsystemsubsystemsProducedWater runs 100324, 100345, 100366,
        /// 100387, 100408 and 100429. Adding or dropping a subsystem changes that stride and every
        /// number after it.
        /// </summary>
        public const DataItem SubsystemsubsystemsProducedWaterWtBulkSum = (DataItem)100324;
        public const DataItem SubsystemsubsystemsHeatingMediumWtBulkSum = (DataItem)100325;
        public const DataItem SubsystemsubsystemsCoolingMediumWtBulkSum = (DataItem)100326;
        public const DataItem SubsystemsubsystemsFlareAndVentWtBulkSum = (DataItem)100327;
        public const DataItem SubsystemsubsystemsSeawaterLiftWtBulkSum = (DataItem)100328;
        public const DataItem SubsystemsubsystemsFuelGasWtBulkSum = (DataItem)100329;
        public const DataItem SubsystemsubsystemsChemicalinjectionstorageWtBulkSum = (DataItem)100330;
        public const DataItem SubsystemsubsystemsClosedDrainsWtBulkSum = (DataItem)100331;
        public const DataItem SubsystemsubsystemsOpenDrainsWtBulkSum = (DataItem)100332;
        public const DataItem SubsystemsubsystemsSubdieseltankWtBulkSum = (DataItem)100333;
        public const DataItem SubsystemsubsystemsSubaviationfuelWtBulkSum = (DataItem)100334;
        /// <summary>
        /// The prefixes of these names are spelled in several ways, such as Subsystemsubsystems,
        /// Subsystemssubsystems and Subsystemssubsystemmiscellaneous. Still, every category lists
        /// the twenty-one subsystems in the same order, so a subsystem's place in one category
        /// gives its place in the next.
        /// </summary>
        public const DataItem SubsystemsinstrumentplantairWtBulkSum = (DataItem)100335;
        public const DataItem SubsystemsinertgasWtBulkSum = (DataItem)100336;
        public const DataItem SubsystemssubsystemsPotablewaterWtBulkSum = (DataItem)100337;
        public const DataItem SubsystemssubsystemsSewagetreatmentWtBulkSum = (DataItem)100338;
        public const DataItem SubsystemsfireandgasFirefightingWtBulkSum = (DataItem)100339;
        public const DataItem SubsystemssubsystemmiscellaneousOtherWtBulkSum = (DataItem)100340;
        public const DataItem SubsystemsubsystemmiscellaneousMechanicalhandlingWtBulkSum = (DataItem)100341;
        public const DataItem SubsystemssubsystemmiscellaneousHvacWtBulkSum = (DataItem)100342;
        public const DataItem SubsystemsevacuationescapeLifeboatsWtBulkSum = (DataItem)100343;
        public const DataItem SubsystemsevacuationescapeFastrescuecraftWtBulkSum = (DataItem)100344;
        /// <summary>
        /// The OwfSum rows take 100345 to 100365, exactly 21 above the WtBulkSum row of the same
        /// subsystem; Fastrescuecraft, for example, goes from 100344 to 100365.
        /// </summary>
        public const DataItem SubsystemsubsystemsProducedWaterOwfSum = (DataItem)100345;
        public const DataItem SubsystemsubsystemsHeatingMediumOwfSum = (DataItem)100346;
        public const DataItem SubsystemsubsystemsCoolingMediumOwfSum = (DataItem)100347;
        public const DataItem SubsystemsubsystemsFlareAndVentOwfSum = (DataItem)100348;
        public const DataItem SubsystemsubsystemsSeawaterLiftOwfSum = (DataItem)100349;
        public const DataItem SubsystemsubsystemsFuelGasOwfSum = (DataItem)100350;
        public const DataItem SubsystemsubsystemsChemicalinjectionstorageOwfSum = (DataItem)100351;
        public const DataItem SubsystemsubsystemsClosedDrainsOwfSum = (DataItem)100352;
        public const DataItem SubsystemsubsystemsOpenDrainsOwfSum = (DataItem)100353;
        public const DataItem SubsystemsubsystemsSubdieseltankOwfSum = (DataItem)100354;
        public const DataItem SubsystemsubsystemsSubaviationfuelOwfSum = (DataItem)100355;
        public const DataItem SubsystemsinstrumentplantairOwfSum = (DataItem)100356;
        public const DataItem SubsystemsinertgasOwfSum = (DataItem)100357;
        public const DataItem SubsystemssubsystemsPotablewaterOwfSum = (DataItem)100358;
        public const DataItem SubsystemssubsystemsSewagetreatmentOwfSum = (DataItem)100359;
        public const DataItem SubsystemsfireandgasFirefightingOwfSum = (DataItem)100360;
        public const DataItem SubsystemssubsystemmiscellaneousOtherOwfSum = (DataItem)100361;
        public const DataItem SubsystemsubsystemmiscellaneousMechanicalhandlingOwfSum = (DataItem)100362;
        public const DataItem SubsystemssubsystemmiscellaneousHvacOwfSum = (DataItem)100363;
        public const DataItem SubsystemsevacuationescapeLifeboatsOwfSum = (DataItem)100364;
        public const DataItem SubsystemsevacuationescapeFastrescuecraftOwfSum = (DataItem)100365;
        public const DataItem SubsystemsubsystemsProducedWaterPiping = (DataItem)100366;
        public const DataItem SubsystemsubsystemsHeatingMediumPiping = (DataItem)100367;
        public const DataItem SubsystemsubsystemsCoolingMediumPiping = (DataItem)100368;
        public const DataItem SubsystemsubsystemsFlareAndVentPiping = (DataItem)100369;
        public const DataItem SubsystemsubsystemsSeawaterLiftPiping = (DataItem)100370;
        public const DataItem SubsystemsubsystemsFuelGasPiping = (DataItem)100371;
        public const DataItem SubsystemsubsystemsChemicalinjectionstoragePiping = (DataItem)100372;
        public const DataItem SubsystemsubsystemsClosedDrainsPiping = (DataItem)100373;
        public const DataItem SubsystemsubsystemsOpenDrainsPiping = (DataItem)100374;
        public const DataItem SubsystemsubsystemsSubdieseltankPiping = (DataItem)100375;
        public const DataItem SubsystemsubsystemsSubaviationfuelPiping = (DataItem)100376;
        public const DataItem SubsystemsinstrumentplantairPiping = (DataItem)100377;
        public const DataItem SubsystemsinertgasPiping = (DataItem)100378;
        public const DataItem SubsystemssubsystemsPotablewaterPiping = (DataItem)100379;
        public const DataItem SubsystemssubsystemsSewagetreatmentPiping = (DataItem)100380;
        public const DataItem SubsystemsfireandgasFirefightingPiping = (DataItem)100381;
        public const DataItem SubsystemssubsystemmiscellaneousOtherPiping = (DataItem)100382;
        public const DataItem SubsystemsubsystemmiscellaneousMechanicalhandlingPiping = (DataItem)100383;
        public const DataItem SubsystemssubsystemmiscellaneousHvacPiping = (DataItem)100384;
        public const DataItem SubsystemsevacuationescapeLifeboatsPiping = (DataItem)100385;
        public const DataItem SubsystemsevacuationescapeFastrescuecraftPiping = (DataItem)100386;
        public const DataItem SubsystemsubsystemsProducedWaterElectrical = (DataItem)100387;
        public const DataItem SubsystemsubsystemsHeatingMediumElectrical = (DataItem)100388;
        public const DataItem SubsystemsubsystemsCoolingMediumElectrical = (DataItem)100389;
        public const DataItem SubsystemsubsystemsFlareAndVentElectrical = (DataItem)100390;
        public const DataItem SubsystemsubsystemsSeawaterLiftElectrical = (DataItem)100391;
        public const DataItem SubsystemsubsystemsFuelGasElectrical = (DataItem)100392;
        public const DataItem SubsystemsubsystemsChemicalinjectionstorageElectrical = (DataItem)100393;
        public const DataItem SubsystemsubsystemsClosedDrainsElectrical = (DataItem)100394;
        public const DataItem SubsystemsubsystemsOpenDrainsElectrical = (DataItem)100395;
        public const DataItem SubsystemsubsystemsSubdieseltankElectrical = (DataItem)100396;
        public const DataItem SubsystemsubsystemsSubaviationfuelElectrical = (DataItem)100397;
        public const DataItem SubsystemsinstrumentplantairElectrical = (DataItem)100398;
        public const DataItem SubsystemsinertgasElectrical = (DataItem)100399;
        public const DataItem SubsystemssubsystemsPotablewaterElectrical = (DataItem)100400;
        public const DataItem SubsystemssubsystemsSewagetreatmentElectrical = (DataItem)100401;
        public const DataItem SubsystemsfireandgasFirefightingElectrical = (DataItem)100402;
        public const DataItem SubsystemssubsystemmiscellaneousOtherElectrical = (DataItem)100403;
        public const DataItem SubsystemsubsystemmiscellaneousMechanicalhandlingElectrical = (DataItem)100404;
        public const DataItem SubsystemssubsystemmiscellaneousHvacElectrical = (DataItem)100405;
        public const DataItem SubsystemsevacuationescapeLifeboatsElectrical = (DataItem)100406;
        public const DataItem SubsystemsevacuationescapeFastrescuecraftElectrical = (DataItem)100407;
        public const DataItem SubsystemsubsystemsProducedWaterInstruments = (DataItem)100408;
        public const DataItem SubsystemsubsystemsHeatingMediumInstruments = (DataItem)100409;
        public const DataItem SubsystemsubsystemsCoolingMediumInstruments = (DataItem)100410;
        public const DataItem SubsystemsubsystemsFlareAndVentInstruments = (DataItem)100411;
        public const DataItem SubsystemsubsystemsSeawaterLiftInstruments = (DataItem)100412;
        public const DataItem SubsystemsubsystemsFuelGasInstruments = (DataItem)100413;
        public const DataItem SubsystemsubsystemsChemicalinjectionstorageInstruments = (DataItem)100414;
        public const DataItem SubsystemsubsystemsClosedDrainsInstruments = (DataItem)100415;
        public const DataItem SubsystemsubsystemsOpenDrainsInstruments = (DataItem)100416;
        public const DataItem SubsystemsubsystemsSubdieseltankInstruments = (DataItem)100417;
        public const DataItem SubsystemsubsystemsSubaviationfuelInstruments = (DataItem)100418;
        public const DataItem SubsystemsinstrumentplantairInstruments = (DataItem)100419;
        public const DataItem SubsystemsinertgasInstruments = (DataItem)100420;
        public const DataItem SubsystemssubsystemsPotablewaterInstruments = (DataItem)100421;
        public const DataItem SubsystemssubsystemsSewagetreatmentInstruments = (DataItem)100422;
        public const DataItem SubsystemsfireandgasFirefightingInstruments = (DataItem)100423;
        public const DataItem SubsystemssubsystemmiscellaneousOtherInstruments = (DataItem)100424;
        public const DataItem SubsystemsubsystemmiscellaneousMechanicalhandlingInstruments = (DataItem)100425;
        public const DataItem SubsystemssubsystemmiscellaneousHvacInstruments = (DataItem)100426;
        public const DataItem SubsystemsevacuationescapeLifeboatsInstruments = (DataItem)100427;
        public const DataItem SubsystemsevacuationescapeFastrescuecraftInstruments = (DataItem)100428;
        /// <summary>
        /// The Others rows close the Subsystems block at 100449. The subsystem named Other yields
        /// SubsystemssubsystemmiscellaneousOtherOthers at 100445, which is that subsystem's Others
        /// row and not a separate category.
        /// </summary>
        public const DataItem SubsystemsubsystemsProducedWaterOthers = (DataItem)100429;
        public const DataItem SubsystemsubsystemsHeatingMediumOthers = (DataItem)100430;
        public const DataItem SubsystemsubsystemsCoolingMediumOthers = (DataItem)100431;
        public const DataItem SubsystemsubsystemsFlareAndVentOthers = (DataItem)100432;
        public const DataItem SubsystemsubsystemsSeawaterLiftOthers = (DataItem)100433;
        public const DataItem SubsystemsubsystemsFuelGasOthers = (DataItem)100434;
        public const DataItem SubsystemsubsystemsChemicalinjectionstorageOthers = (DataItem)100435;
        public const DataItem SubsystemsubsystemsClosedDrainsOthers = (DataItem)100436;
        public const DataItem SubsystemsubsystemsOpenDrainsOthers = (DataItem)100437;
        public const DataItem SubsystemsubsystemsSubdieseltankOthers = (DataItem)100438;
        public const DataItem SubsystemsubsystemsSubaviationfuelOthers = (DataItem)100439;
        public const DataItem SubsystemsinstrumentplantairOthers = (DataItem)100440;
        public const DataItem SubsystemsinertgasOthers = (DataItem)100441;
        public const DataItem SubsystemssubsystemsPotablewaterOthers = (DataItem)100442;
        public const DataItem SubsystemssubsystemsSewagetreatmentOthers = (DataItem)100443;
        public const DataItem SubsystemsfireandgasFirefightingOthers = (DataItem)100444;
        public const DataItem SubsystemssubsystemmiscellaneousOtherOthers = (DataItem)100445;
        public const DataItem SubsystemsubsystemmiscellaneousMechanicalhandlingOthers = (DataItem)100446;
        public const DataItem SubsystemssubsystemmiscellaneousHvacOthers = (DataItem)100447;
        public const DataItem SubsystemsevacuationescapeLifeboatsOthers = (DataItem)100448;
        public const DataItem SubsystemsevacuationescapeFastrescuecraftOthers = (DataItem)100449;
        /// <summary>
        /// After the Subsystems block, AmeFlarestructure returns to the plain block of six, at
        /// 100450 to 100455.
        /// </summary>
        public const DataItem AmeFlarestructureWtBulkSum = (DataItem)100450;
        public const DataItem AmeFlarestructureOwfSum = (DataItem)100451;
        public const DataItem AmeFlarestructurePiping = (DataItem)100452;
        public const DataItem AmeFlarestructureElectrical = (DataItem)100453;
        public const DataItem AmeFlarestructureInstruments = (DataItem)100454;
        public const DataItem AmeFlarestructureOthers = (DataItem)100455;
        /// <summary>
        /// The seven Ipsd groups each take a plain block of six, 42 numbers in all, from 100456 for
        /// IpsdPrimarygeneration to 100497 for the last row of IpsdBatterysystem.
        /// </summary>
        public const DataItem IpsdPrimarygenerationWtBulkSum = (DataItem)100456;
        public const DataItem IpsdPrimarygenerationOwfSum = (DataItem)100457;
        public const DataItem IpsdPrimarygenerationPiping = (DataItem)100458;
        public const DataItem IpsdPrimarygenerationElectrical = (DataItem)100459;
        public const DataItem IpsdPrimarygenerationInstruments = (DataItem)100460;
        public const DataItem IpsdPrimarygenerationOthers = (DataItem)100461;
        public const DataItem IpsdPowerdistWtBulkSum = (DataItem)100462;
        public const DataItem IpsdPowerdistOwfSum = (DataItem)100463;
        public const DataItem IpsdPowerdistPiping = (DataItem)100464;
        public const DataItem IpsdPowerdistElectrical = (DataItem)100465;
        public const DataItem IpsdPowerdistInstruments = (DataItem)100466;
        public const DataItem IpsdPowerdistOthers = (DataItem)100467;
        public const DataItem IpsdEmergencyWtBulkSum = (DataItem)100468;
        public const DataItem IpsdEmergencyOwfSum = (DataItem)100469;
        public const DataItem IpsdEmergencyPiping = (DataItem)100470;
        public const DataItem IpsdEmergencyElectrical = (DataItem)100471;
        public const DataItem IpsdEmergencyInstruments = (DataItem)100472;
        public const DataItem IpsdEmergencyOthers = (DataItem)100473;
        public const DataItem IpsdAuxssystemsubsystemsPanelWtBulkSum = (DataItem)100474;
        public const DataItem IpsdAuxssystemsubsystemsPanelOwfSum = (DataItem)100475;
        public const DataItem IpsdAuxssystemsubsystemsPanelPiping = (DataItem)100476;
        public const DataItem IpsdAuxssystemsubsystemsPanelElectrical = (DataItem)100477;
        public const DataItem IpsdAuxssystemsubsystemsPanelInstruments = (DataItem)100478;
        public const DataItem IpsdAuxssystemsubsystemsPanelOthers = (DataItem)100479;
        public const DataItem IpsdAuxssystemsubsystemsBatteryWtBulkSum = (DataItem)100480;
        public const DataItem IpsdAuxssystemsubsystemsBatteryOwfSum = (DataItem)100481;
        public const DataItem IpsdAuxssystemsubsystemsBatteryPiping = (DataItem)100482;
        public const DataItem IpsdAuxssystemsubsystemsBatteryElectrical = (DataItem)100483;
        public const DataItem IpsdAuxssystemsubsystemsBatteryInstruments = (DataItem)100484;
        public const DataItem IpsdAuxssystemsubsystemsBatteryOthers = (DataItem)100485;
        public const DataItem IpsdUpsWtBulkSum = (DataItem)100486;
        public const DataItem IpsdUpsOwfSum = (DataItem)100487;
        public const DataItem IpsdUpsPiping = (DataItem)100488;
        public const DataItem IpsdUpsElectrical = (DataItem)100489;
        public const DataItem IpsdUpsInstruments = (DataItem)100490;
        public const DataItem IpsdUpsOthers = (DataItem)100491;
        public const DataItem IpsdBatterysystemWtBulkSum = (DataItem)100492;
        public const DataItem IpsdBatterysystemOwfSum = (DataItem)100493;
        public const DataItem IpsdBatterysystemPiping = (DataItem)100494;
        public const DataItem IpsdBatterysystemElectrical = (DataItem)100495;
        public const DataItem IpsdBatterysystemInstruments = (DataItem)100496;
        public const DataItem IpsdBatterysystemOthers = (DataItem)100497;
        /// <summary>
        /// The four Otsg groups (100498 to 100521) and AmeEbuilding (100522 to 100527) follow the
        /// same plain layout of six rows per group.
        /// </summary>
        public const DataItem OtsgWasteheatWtBulkSum = (DataItem)100498;
        public const DataItem OtsgWasteheatOwfSum = (DataItem)100499;
        public const DataItem OtsgWasteheatPiping = (DataItem)100500;
        public const DataItem OtsgWasteheatElectrical = (DataItem)100501;
        public const DataItem OtsgWasteheatInstruments = (DataItem)100502;
        public const DataItem OtsgWasteheatOthers = (DataItem)100503;
        public const DataItem OtsgOtsgunitWtBulkSum = (DataItem)100504;
        public const DataItem OtsgOtsgunitOwfSum = (DataItem)100505;
        public const DataItem OtsgOtsgunitPiping = (DataItem)100506;
        public const DataItem OtsgOtsgunitElectrical = (DataItem)100507;
        public const DataItem OtsgOtsgunitInstruments = (DataItem)100508;
        public const DataItem OtsgOtsgunitOthers = (DataItem)100509;
        public const DataItem OtsgWtebploantWtBulkSum = (DataItem)100510;
        public const DataItem OtsgWtebploantOwfSum = (DataItem)100511;
        public const DataItem OtsgWtebploantPiping = (DataItem)100512;
        public const DataItem OtsgWtebploantElectrical = (DataItem)100513;
        public const DataItem OtsgWtebploantInstruments = (DataItem)100514;
        public const DataItem OtsgWtebploantOthers = (DataItem)100515;
        public const DataItem OtsgSteamgeneratorsWtBulkSum = (DataItem)100516;
        public const DataItem OtsgSteamgeneratorsOwfSum = (DataItem)100517;
        public const DataItem OtsgSteamgeneratorsPiping = (DataItem)100518;
        public const DataItem OtsgSteamgeneratorsElectrical = (DataItem)100519;
        public const DataItem OtsgSteamgeneratorsInstruments = (DataItem)100520;
        public const DataItem OtsgSteamgeneratorsOthers = (DataItem)100521;
        public const DataItem AmeEbuildingWtBulkSum = (DataItem)100522;
        public const DataItem AmeEbuildingOwfSum = (DataItem)100523;
        public const DataItem AmeEbuildingPiping = (DataItem)100524;
        public const DataItem AmeEbuildingElectrical = (DataItem)100525;
        public const DataItem AmeEbuildingInstruments = (DataItem)100526;
        public const DataItem AmeEbuildingOthers = (DataItem)100527;
        /// <summary>
        /// Subseadeh is written as one word, while the next two groups split the prefix as
        /// SubseaEhtf and SubseaMm. The names are used exactly as they stand.
        /// </summary>
        public const DataItem SubseadehWtBulkSum = (DataItem)100528;
        public const DataItem SubseadehOwfSum = (DataItem)100529;
        public const DataItem SubseadehPiping = (DataItem)100530;
        public const DataItem SubseadehElectrical = (DataItem)100531;
        public const DataItem SubseadehInstruments = (DataItem)100532;
        public const DataItem SubseadehOthers = (DataItem)100533;
        public const DataItem SubseaEhtfWtBulkSum = (DataItem)100534;
        public const DataItem SubseaEhtfOwfSum = (DataItem)100535;
        public const DataItem SubseaEhtfPiping = (DataItem)100536;
        public const DataItem SubseaEhtfElectrical = (DataItem)100537;
        public const DataItem SubseaEhtfInstruments = (DataItem)100538;
        public const DataItem SubseaEhtfOthers = (DataItem)100539;
        public const DataItem SubseaMmWtBulkSum = (DataItem)100540;
        public const DataItem SubseaMmOwfSum = (DataItem)100541;
        public const DataItem SubseaMmPiping = (DataItem)100542;
        public const DataItem SubseaMmElectrical = (DataItem)100543;
        public const DataItem SubseaMmInstruments = (DataItem)100544;
        /// <summary>
        /// SubseaMmOthers, at 100545, is the last number of this class, and the numbering continues
        /// into TabOSOnshore at 100546. A new row here can't take the next running number without
        /// repeating one already used there.
        /// </summary>
        public const DataItem SubseaMmOthers = (DataItem)100545;
    }
    /// <summary>
    /// TabOSOnshore only groups enums. Callers name a member through both levels, for example
    /// TabOSOnshore.PV_Design_Constants.E_Panel_area, which is 100555.
    /// </summary>
    public static class TabOSOnshore
    {
        /// <summary>
        /// The two members have names that differ only in wording, yet they carry separate numbers,
        /// 100546 and 100547, so they are not interchangeable.
        /// </summary>
        public enum Capital_Equipment_Report
        {
            E_Multiphase_Meter_selected = 100546,
            E_Multi_phase_meter_is_selected = 100547,
        }
        /// <summary>
        /// Eight design constants take 100548 to 100555. A member added after E_Panel_area without
        /// a value would get the previous value plus one, 100556, which Equipment_Sizing_Parameters
        /// already uses.
        /// </summary>
        public enum PV_Design_Constants
        {
            E_Critical_Day_for_Panel_Design = 100548,
            E_Depth_of_discharge = 100549,
            E_Derrating_factor = 100550,
            E_Peak_sun_hours = 100551,
            E_Max_panel_watts = 100552,
            E_Battery_rated_power = 100553,
            E_Days_of_autonomy = 100554,
            E_Panel_area = 100555,
        }
        public enum Equipment_Sizing_Parameters
        {
            S_Multiphase_meter_gross_area = 100556,
        }
        /// <summary>
        /// Each of the three increments has its own number, 100557 to 100559. The S_ entry is
        /// therefore a separate id from the E_ entry with a nearly identical name.
        /// </summary>
        public enum Pad_Area_Guidelines
        {
            E_Drilling_Area_increment_per_well = 100557,
            E_External_Area_increment_per_well = 100558,
            S_External_Area_increment_per_well_for_SLB_in_Shale = 100559,
        }
    }
    /// <summary>
    /// These are the column ids of the microturbine table. The names Equipment_Description,
    /// Power__MW, MandatoryWeight__te and Mandatory_USD_1999 recur in tblTXGasEngines with other
    /// numbers, so a value from one enum never equals a value from the other. A cast between the
    /// two types keeps the number, not the column name.
    /// </summary>
    public enum tblTXMicroturbines
    {
        Equipment_Description = 100560,
        Power__MW = 100561,
        EquipmentID = 100562,
        MandatoryWeight__te = 100563,
        Mandatory_USD_1999 = 100564,
    }
    /// <summary>
    /// tblSSScheduleTXFixed and tblSSScheduleTXFloat list the same ten kinds of member in the same
    /// order, 95 apart. tblSSScheduleFixedDrill is 100567 and tblSSScheduleFloatDrill is 100662;
    /// NInstall_FixedSub is 100574 and NInstall_FloatSub is 100669.
    /// </summary>
    public enum tblSSScheduleTXFixed
    {
        /// <summary>
        /// NotExist has a number like any other member, 100565, not zero. The default value of an
        /// enum variable is 0, which matches no member of this or any other enum in the file, so an
        /// unset variable is neither NotExist nor a real column.
        /// </summary>
        NotExist = 100565,
        tblSSScheduleFixedEngDesClosed = 100566,
        tblSSScheduleFixedDrill = 100567,
        tblSSScheduleFixedComplete = 100568,
        tblSSScheduleFixedLagScheduleEngDesClosed = 100569,
        tblSSScheduleFixedLagScheduleDrill = 100570,
        tblSSScheduleFixedLagScheduleComplete = 100571,
        tblSSScheduleFixedLagScheduleInstall = 100572,
        tblSSScheduleFixedLagScheduleTieIn = 100573,
        NInstall_FixedSub = 100574,
    }
    /// <summary>
    /// Five durations (100576 to 100580) are followed by lags in the same activity order, so each
    /// lag sits five above its duration: EquipmentDuration is 100576 and DeliverEquipmentLag is
    /// 100581. ProjManLag, at 100586, has no matching duration, and Unknown is 100575, not zero.
    /// </summary>
    public enum tblUDSchedule
    {
        Unknown = 100575,
        EquipmentDuration = 100576,
        MaterialsDuration = 100577,
        FabricationDuration = 100578,
        InstallationDuration = 100579,
        DesignDuration = 100580,
        DeliverEquipmentLag = 100581,
        DeliverMaterialsLag = 100582,
        FabricationLag = 100583,
        InstallationLag = 100584,
        DesignLag = 100585,
        ProjManLag = 100586,
    }
    /// <summary>
    /// tblTXScheduleFloater, tblTXScheduleFixedMod and tblTXScheduleFixedInt have the same thirteen
    /// members in the same order and follow each other with no gap. The same member therefore lies
    /// 13 apart in each: Lifting_Duration_h is 100591, 100604 and 100617.
    /// </summary>
    public enum tblTXScheduleFloater
    {
        OperatingWeight_te_3_4 = 100587,
        Moving_Duration_h = 100588,
        Positioning_Duration_h = 100589,
        Jacking_Duration_h = 100590,
        Lifting_Duration_h = 100591,
        AssemblyBoltingAndWelding_Duration_h = 100592,
        FinalHookup_Duration_h = 100593,
        /// <summary>
        /// Within one enum, each lag sits six above its duration, because the six durations and the
        /// six lags are listed in the same activity order: Moving_Duration_h is 100588 and
        /// Moving_Lag_h is 100594.
        /// </summary>
        Moving_Lag_h = 100594,
        Positioning_Lag_h = 100595,
        Jacking_Lag_h = 100596,
        Lifting_Lag_h = 100597,
        AssemblyBoltingAndWelding_Lag_h = 100598,
        FinalHookup_Lag_h = 100599,
    }
    public enum tblTXScheduleFixedMod
    {
        OperatingWeight_te_3_4 = 100600,
        Moving_Duration_h = 100601,
        Positioning_Duration_h = 100602,
        Jacking_Duration_h = 100603,
        Lifting_Duration_h = 100604,
        AssemblyBoltingAndWelding_Duration_h = 100605,
        FinalHookup_Duration_h = 100606,
        Moving_Lag_h = 100607,
        Positioning_Lag_h = 100608,
        Jacking_Lag_h = 100609,
        Lifting_Lag_h = 100610,
        AssemblyBoltingAndWelding_Lag_h = 100611,
        FinalHookup_Lag_h = 100612,
    }
    public enum tblTXScheduleFixedInt
    {
        OperatingWeight_te_3_4 = 100613,
        Moving_Duration_h = 100614,
        Positioning_Duration_h = 100615,
        Jacking_Duration_h = 100616,
        Lifting_Duration_h = 100617,
        AssemblyBoltingAndWelding_Duration_h = 100618,
        FinalHookup_Duration_h = 100619,
        Moving_Lag_h = 100620,
        Positioning_Lag_h = 100621,
        Jacking_Lag_h = 100622,
        Lifting_Lag_h = 100623,
        AssemblyBoltingAndWelding_Lag_h = 100624,
        FinalHookup_Lag_h = 100625,
    }
    /// <summary>
    /// Min and Max entries come in adjacent pairs, each Min followed by its Max one number higher,
    /// for example Time01_MinODInches at 100626 and Time19_MaxODInches at 100627. The members are
    /// not ordered by the numbers inside their names.
    /// </summary>
    public enum tblRtfOnLoadFlowlineOnOffBerth
    {
        Time01_MinODInches = 100626,
        Time19_MaxODInches = 100627,
        Time02_MinODInches = 100628,
        Time20_MaxODInches = 100629,
        Time03_MinODInches = 100630,
        Time21_MaxODInches = 100631,
        Time04_MinODInches = 100632,
        Time22_MaxODInches = 100633,
        Time06_MinODInches = 100634,
        Time24_MaxODInches = 100635,
        Time07_MinODInches = 100636,
        Time25_MaxODInches = 100637,
    }
    /// <summary>
    /// These nine columns of the chemical injection table take 100638 to 100646, with the Low, Med
    /// and High dosage rates side by side at 100640 to 100642.
    /// </summary>
    public enum tblUtilitiesChemicalInjection
    {
        Chemical_System_ID = 100638,
        Chemical_System_Name = 100639,
        DosageRateLow_ppm = 100640,
        DosageRateMed_ppm = 100641,
        DosageRateHigh_ppm = 100642,
        ChemicalDBID = 100643,
        PumpsPerTank = 100644,
        AppliesToStream = 100645,
        ChemicalUnitCostId = 100646,
    }
    /// <summary>
    /// tblTXScheduleCExtra has the duration and lag members of the three schedule enums above but
    /// no OperatingWeight_te_3_4; instead it lists TopsideTotalWeight_te last, at 100659. Lags
    /// still sit six above their durations: Moving_Duration_h is 100647 and Moving_Lag_h is 100653.
    /// </summary>
    public enum tblTXScheduleCExtra
    {
        Moving_Duration_h = 100647,
        Positioning_Duration_h = 100648,
        Jacking_Duration_h = 100649,
        Lifting_Duration_h = 100650,
        AssemblyBoltingAndWelding_Duration_h = 100651,
        FinalHookup_Duration_h = 100652,
        Moving_Lag_h = 100653,
        Positioning_Lag_h = 100654,
        Jacking_Lag_h = 100655,
        Lifting_Lag_h = 100656,
        AssemblyBoltingAndWelding_Lag_h = 100657,
        FinalHookup_Lag_h = 100658,
        TopsideTotalWeight_te = 100659,
    }
    /// <summary>
    /// This enum mirrors tblSSScheduleTXFixed, 95 numbers higher member by member. Its NotExist,
    /// 100660, is distinct both from zero and from the NotExist in the Fixed enum.
    /// </summary>
    public enum tblSSScheduleTXFloat
    {
        NotExist = 100660,
        tblSSScheduleFloatEngDesClosed = 100661,
        tblSSScheduleFloatDrill = 100662,
        tblSSScheduleFloatComplete = 100663,
        tblSSScheduleFloatLagScheduleEngDesClosed = 100664,
        tblSSScheduleFloatLagScheduleDrill = 100665,
        tblSSScheduleFloatLagScheduleComplete = 100666,
        tblSSScheduleFloatLagScheduleInstall = 100667,
        tblSSScheduleFloatLagScheduleTieIn = 100668,
        NInstall_FloatSub = 100669,
    }
    /// <summary>
    /// A code column at 100670 comes first, then the down payments of the three periods (100671 to
    /// 100673) and their times (100674 to 100676). So period k's down payment is 100670 + k and its
    /// time is 100673 + k; for period 2 that gives 100672 and 100675.
    /// </summary>
    public enum tblScheduleCostDistributionTypes
    {
        Code = 100670,
        Period1DownPayment = 100671,
        Period2DownPayment = 100672,
        Period3DownPayment = 100673,
        Period1Time = 100674,
        Period2Time = 100675,
        Period3Time = 100676,
    }
    /// <summary>
    /// These six meta columns of the design-management table take 100677 to 100682. The names are
    /// kept as they stand, including the repeated DesignDesign in four of them.
    /// </summary>
    public enum tblTXDesignMgmtMeta
    {
        eDesignMgmtDesignDryWeightTE = 100677,
        eDesignMgmtDesignDesignMhrsTE = 100678,
        eDesignMgmtDesignDesignMhrsPean = 100679,
        eDesignMgmtDesignDesignMhrsQuarters = 100680,
        eDesignMgmtDesignDesignMhrsDrilling = 100681,
        eDesignMgmtDesignProjMgmtRatio = 100682,
    }
    /// <summary>
    /// The Fjord, Cliff and Beach enums each have ten members in the same order and follow one
    /// another, so a member lies 10 apart between them: Dredge is 100684, 100694 and 100704. Only
    /// the sixth member's name differs between the three, by one letter after DisApproach.
    /// </summary>
    public enum tblShoreApproachFjordVesselDuration
    {
        Nominal_in = 100683,
        Dredge = 100684,
        Barge = 100685,
        HandlingRockInstallation = 100686,
        LayVessel = 100687,
        ShoreApproachWSV_DisApproachFGVDur_SV_t = 100688,
        SurveyOrTrenchVessel = 100689,
        Trench = 100690,
        HandlingMediumAHTS = 100691,
        Inch = 100692,
    }
    public enum tblShoreApproachCliffVesselDuration
    {
        Nominal_in = 100693,
        Dredge = 100694,
        Barge = 100695,
        HandlingRockInstallation = 100696,
        LayVessel = 100697,
        ShoreApproachWSV_DisApproachCGVDur_SV_t = 100698,
        SurveyOrTrenchVessel = 100699,
        Trench = 100700,
        HandlingMediumAHTS = 100701,
        Inch = 100702,
    }
    public enum tblShoreApproachBeachVesselDuration
    {
        Nominal_in = 100703,
        Dredge = 100704,
        Barge = 100705,
        HandlingRockInstallation = 100706,
        LayVessel = 100707,
        ShoreApproachWSV_DisApproachBGVDur_SV_t = 100708,
        SurveyOrTrenchVessel = 100709,
        Trench = 100710,
        HandlingMediumAHTS = 100711,
        Inch = 100712,
    }
    /// <summary>
    /// tblSEScheduleNew and tblSEScheduleConv each list five durations, then five lags in the same
    /// activity order, so each lag sits five above its duration. DesignDuration and DesignLag are
    /// 100713 and 100718 here and 100723 and 100728 in the Conv enum, whose fifth pair is named
    /// FirstConversion instead.
    /// </summary>
    public enum tblSEScheduleNew
    {
        DesignDuration = 100713,
        EquipmentDuration = 100714,
        MaterialsDuration = 100715,
        FabricationDuration = 100716,
        MobDemobInstall = 100717,
        DesignLag = 100718,
        EquipmentLag = 100719,
        MaterialsLag = 100720,
        FabricationLag = 100721,
        MobDemobInstallLag = 100722,
    }
    public enum tblSEScheduleConv
    {
        DesignDuration = 100723,
        EquipmentDuration = 100724,
        MaterialsDuration = 100725,
        FabricationDuration = 100726,
        FirstConversionMobDemobInstall = 100727,
        DesignLag = 100728,
        EquipmentLag = 100729,
        MaterialsLag = 100730,
        FabricationLag = 100731,
        FirstConversionMobDemobInstallLag = 100732,
    }
    public enum tblRtfLngUnloadingMooringDataFromLngShipSize
    {
        ShipSize = 100733,
        JettyOperatingWidth = 100734,
    }
    public enum TabTFCOMPONENTS
    {
        SortOrder = 100735,
        MwNumber = 100736,
        WatHeatOfVapourisation = 100737,
        LngAverageEnthalpy = 100738,
        LngFlameTempN2600F = 100739,
        EnthalpyHc = 100740,
    }
    /// <summary>
    /// tblWE mixes oil, gas and control-system columns in one enum, 100741 to 100748.
    /// Test_Facilities_gas_Factor (100743) and Test_Facilities_gas (100744) are separate members.
    /// </summary>
    public enum tblWE
    {
        Test_Facilities_Oil = 100741,
        Test_Facilities_Oil_weight = 100742,
        Test_Facilities_gas_Factor = 100743,
        Test_Facilities_gas = 100744,
        Test_Facilities_Oil_Area = 100745,
        Base_Level_Control_Systems = 100746,
        Central_Control_System = 100747,
        Distributed_Control_Systems = 100748,
    }
    /// <summary>
    /// Several pairs here differ only by a unit suffix: Power__MW is 100753 and Power is 100754,
    /// MandatoryWeight__te is 100749 and Weight is 100756. Each is its own column, so choosing the
    /// wrong one picks another number rather than converting units.
    /// </summary>
    public enum tblTXGasEngines
    {
        MandatoryWeight__te = 100749,
        Area__m2 = 100750,
        Mandatory_USD_1999 = 100751,
        Equipment_Description = 100752,
        Power__MW = 100753,
        Power = 100754,
        CostImp_US_per_kW = 100755,
        Weight = 100756,
    }
    /// <summary>
    /// These nine site columns take 100757 to 100765: two default duties, then six weights, then
    /// one area.
    /// </summary>
    public enum TabProjSite
    {
        DefHeatingMediumDuty = 100757,
        DefCoolingMediumDuty = 100758,
        FluidGasWt = 100759,
        FlareWt = 100760,
        OpenDrainWt = 100761,
        PAirWt = 100762,
        InertGasWt = 100763,
        PlantSteamWt = 100764,
        FFAreaM2 = 100765,
    }
    /// <summary>
    /// Four schedule items and three lag items take 100766 to 100772, with the UD_On_ prefix kept
    /// as it stands.
    /// </summary>
    public enum tblUDOnSchedule
    {
        UD_On_Design = 100766,
        UD_On_Prefab = 100767,
        UD_On_Procurement = 100768,
        UD_On_Installation = 100769,
        UD_On_BareCostLag = 100770,
        UD_On_ProcurementLag = 100771,
        UD_On_UnassoCostLag = 100772,
    }
    public enum tblTXDesignMgmtCompact
    {
        /// <summary>
        /// The compact-design columns follow the first four of tblTXDesignMgmtMeta in the same
        /// order, then end with DesignMhrsRatio as the fifth; they run from 100773 to 100777.
        /// </summary>
        eDesignMgmtDetailedFEED_Compact_DryWeight_TE = 100773,
        eDesignMgmtDetailedFEED_Compact_DesignMhrsTE = 100774,
        eDesignMgmtDetailedFEED_Compact_DesignMhrsPean = 100775,
        eDesignMgmtDetailedFEED_Compact_DesignMhrsQuarters = 100776,
        eDesignMgmtDetailedFEED_Compact_DesignMhrsRatio = 100777,
    }
    /// <summary>
    /// Each tank type has a reference volume member followed at once by its construction-time
    /// member. The volume therefore sits at an even number and its time one above: the 9Ni pair is
    /// 100778 and 100779, and the last pair is 100784 and 100785.
    /// </summary>
    public enum tblRtfOnLoadTimeDerivedConstructionTankDaysTimePerSize
    {
        TimePerLngStorage09_RefLngStorage9NiVolume = 100778,
        TimePerLngStorage15_ConstructionTime9Ni = 100779,
        TimePerLngStorage10_RefLngStorage36NiVolume = 100780,
        TimePerLngStorage16_ConstructionTime36Ni = 100781,
        TimePerLngStorage11_RefLngStorage3GMembranePrestressedVolume = 100782,
        TimePerLngStorage17_ConstructionTime3GMembranePrestressed = 100783,
        TimePerLngStorage12_RefLngStorage3GMembraneSelfSupportingVolume = 100784,
        TimePerLngStorage18_ConstructionTime3GMembraneSelfSupporting = 100785,
    }
    /// <summary>
    /// The minimum and maximum volumes of each tank type are adjacent pairs, with the minimum at
    /// the even number and the maximum one above. The pairs run from 100786 and 100787 for 9Ni to
    /// 100792 and 100793 for 3GMembraneSelfSupporting.
    /// </summary>
    public enum tblRtfOnLoadLngStorageMinMax
    {
        CostLngTank9Ni01_MinTotalVolumeCubicMeters = 100786,
        CostLngTank9Ni31_MaxTotalVolumeCubicMeters = 100787,
        CostLngTank36Ni01_MinTotalVolumeCubicMeters = 100788,
        CostLngTank36Ni31_MaxTotalVolumeCubicMeters = 100789,
        CostLngTank3GMembranePrestressed01_MinTotalVolumeCubicMeters = 100790,
        CostLngTank3GMembranePrestressed31_MaxTotalVolumeCubicMeters = 100791,
        CostLngTank3GMembraneSelfSupporting01_MinTotalVolumeCubicMeters = 100792,
        CostLngTank3GMembraneSelfSupporting31_MaxTotalVolumeCubicMeters = 100793,
    }
    /// <summary>
    /// Three vaporizer columns take 100794 to 100796, with track capacity first and the two weight
    /// columns after it.
    /// </summary>
    public enum TabTFLNGVAPORIZERWEIGHTS
    {
        OTBLTRACKCAPACITYM3D = 100794,
        WEIGHTKG = 100795,
        SUBMERGEDCOMBUSTIONWEIGHTKG = 100796,
    }
    /// <summary>
    /// TabGEGlobal nests six enums with one member each. Oil_Manifold_Sizing.E_Flowrate (100798)
    /// and Gas_Manifold_Sizing.E_Flowrate (100799) share a member name, so in code the enum name
    /// tells them apart, and in data the number does.
    /// </summary>
    public static class TabGEGlobal
    {
        public enum Operating_Constants
        {
            E_Min_Wells_for_Test_Separation = 100797,
        }
        public enum Oil_Manifold_Sizing
        {
            E_Flowrate = 100798,
        }
        public enum Gas_Manifold_Sizing
        {
            E_Flowrate = 100799,
        }
        public enum Oil_Flowrate_Constants
        {
            E_Test_Separator_Sizing_ratio = 100800,
        }
        public enum Power_Constants
        {
            E_Power_requirement_if_not_pumped = 100801,
        }
        public enum Wellpad_Power_Distribution
        {
            E_Power_requirements = 100802,
        }
    }
    /// <summary>
    /// The three cabin weights (100803 to 100805) come before the capacity count (100806). Every
    /// name starts with an underscore and must be written with it.
    /// </summary>
    public enum tblTXQuarterCabinWeights
    {
        _TXQuarter_SingleCabinWeight = 100803,
        _TXQuarter_DoubleCabinWeight = 100804,
        _TXQuarter_QuadCabinWeight = 100805,
        _TXQuarter_CapacityCount = 100806,
    }
    /// <summary>
    /// The durations, times and lags of this schedule take 100807 to 100812 in the order shown
    /// rather than grouped by kind, so no fixed offset links a duration to its lag.
    /// </summary>
    public enum tblRtfOnSchedule
    {
        Design01_Duration = 100807,
        EpackTimeAssembly01_Duration = 100808,
        ConstructionStandardTime01_Time = 100809,
        Design02_Lag = 100810,
        Prefab_TimeOfConnection_LNGStrategy = 100811,
        EpackTimeAssembly10_Lag = 100812,
    }
    /// <summary>
    /// This class holds one nested enum with one member, 100813, which callers reach as
    /// TabGEMechanical.Drilling_Matrix.MultipleWellpadLogic.
    /// </summary>
    public static class TabGEMechanical
    {
        public enum Drilling_Matrix
        {
            MultipleWellpadLogic = 100813,
        }
    }
    /// <summary>
    /// These members use lower camel case and take 100814 to 100817. tableNumber is a member of the
    /// enum like the three column members and has its own number.
    /// </summary>
    public enum tblSemiNewDesignProjMan
    {
        tableNumber = 100814,
        topsidesWeightColumn = 100815,
        designTimeColumn = 100816,
        projManTimeColumn = 100817,
    }
    /// <summary>
    /// The layout matches tblSemiNewDesignProjMan but with capitalised names: a table-number member
    /// at 100818, then three column members up to 100821.
    /// </summary>
    public enum tblSEScheduleLinks
    {
        TableNumber = 100818,
        ActivityColumn = 100819,
        HasLinkedToActivityColumn = 100820,
        LinksToColumn = 100821,
    }
    /// <summary>
    /// Slope1 here (100822) is a different value from Slope1 in tblRtfOnUtilHM (100867) and in
    /// tblRtfOnUtilFG (100871). MaximumWtKg, MaximumWtKg2 and MaximumWtKg5 are three separate
    /// members.
    /// </summary>
    public enum tblRtfOnSafety
    {
        Slope1 = 100822,
        MaximumWtKg = 100823,
        MaximumWtKg2 = 100824,
        MaximumWtKg5 = 100825,
    }
    /// <summary>
    /// The foundation drivers for three areas each come as a percent member followed by a
    /// fixed-area member: vehicular is 100826 and 100827, buildings 100828 and 100829, plot 100830
    /// and 100831. C# compiles a const's value into the code that uses it, so a changed number
    /// reaches another assembly only when that assembly is rebuilt; the same holds for every enum
    /// member in this file.
    /// </summary>
    public static class tblPL_Global
    {
        public const DataItem VehicularPercentOfFoundation = (DataItem)100826;
        public const DataItem VehicularFixedAreaM2 = (DataItem)100827;
        public const DataItem BuildingsPercentOfFoundation = (DataItem)100828;
        public const DataItem BuildingsFixedAreaM2 = (DataItem)100829;
        public const DataItem PlotPercentOfFoundation = (DataItem)100830;
        public const DataItem PlotFixedAreaM2 = (DataItem)100831;
    }
    /// <summary>
    /// Survey and trench mobilisation durations come first, then a lower and an upper trench
    /// diameter bound, then the trenching duration per km at each bound. TrenchDiameterLowerBound
    /// (100834) goes with DurationPerForTrenchingKMAtLowerBound (100836), and the upper bound
    /// (100835) goes with 100837.
    /// </summary>
    public static class tblConstant
    {
        public const DataItem SurveyMobDemobDuration = (DataItem)100832;
        public const DataItem TrenchMobDemobDuration = (DataItem)100833;
        public const DataItem TrenchDiameterLowerBound = (DataItem)100834;
        public const DataItem TrenchDiameterUpperBound = (DataItem)100835;
        public const DataItem DurationPerForTrenchingKMAtLowerBound = (DataItem)100836;
        public const DataItem DurationPerForTrenchingKMAtUpperBound = (DataItem)100837;
    }
    /// <summary>
    /// These three scheduling columns take 100838 to 100840, in an order that doesn't follow the
    /// numbers inside their names.
    /// </summary>
    public enum tblRtfOnLoadCommonScheduling
    {
        Operation01_OperationBeginning = 100838,
        Prefabrication09_IsParallelTask = 100839,
        Prefabrication05_PreviousOperation = 100840,
    }
    /// <summary>
    /// C# names are case-sensitive, so CAPACITY (100841), WEIGHT (100842), throughput (100843) and
    /// weight (100844) are four different members with four numbers. Writing WEIGHT where weight is
    /// meant compiles and picks the other number.
    /// </summary>
    public enum tblWIVacuumDeaeratorWeights
    {
        CAPACITY = 100841,
        WEIGHT = 100842,
        throughput = 100843,
        weight = 100844,
    }
    /// <summary>
    /// This enum has the same four members as the deaerator enum, each four numbers higher, from
    /// 100845 to 100848, and the same case rule applies.
    /// </summary>
    public enum tblWIFineFilterWeights
    {
        CAPACITY = 100845,
        WEIGHT = 100846,
        throughput = 100847,
        weight = 100848,
    }
    public enum tblWEPigLaunch
    {
        Prod_Inlet_Prod_inlet_diameter = 100849,
        Weight = 100850,
        Area = 100851,
    }
    /// <summary>
    /// CapacityItem is also a member of the produced-water and flare enums further down, with its
    /// own number in each: 100852 here, 100913 in tblUtilitiesProducedWater and 100915 in
    /// tblUtilitiesFlareSystem.
    /// </summary>
    public enum tblUtilitiesSeaWaterLiftSystem
    {
        CapacityItem = 100852,
        FloatingWeightItem = 100853,
        FIJWeightItem = 100854,
    }
    /// <summary>
    /// tblUtilitiesHeatingMedium and tblUtilitiesCoolingMedium list the same four members, four
    /// numbers apart: WeightItem is 100856 and 100860, and Weight_te is 100858 and 100862.
    /// </summary>
    public enum tblUtilitiesHeatingMedium
    {
        PowerItem = 100855,
        WeightItem = 100856,
        MaxCapacity_MW = 100857,
        Weight_te = 100858,
    }
    public enum tblUtilitiesCoolingMedium
    {
        PowerItem = 100859,
        WeightItem = 100860,
        MaxCapacity_MW = 100861,
        Weight_te = 100862,
    }
    /// <summary>
    /// This enum and the twenty other tblTXABHazVol enums each hold a PRES member and a VOL member,
    /// with VOL one above PRES in every one of them. GasPro takes 100863 and 100864, and the other
    /// twenty pairs run from 100921 to 100960.
    /// </summary>
    public enum tblTXABHazVolGasPro
    {
        PRES = 100863,
        VOL = 100864,
    }
    /// <summary>
    /// tblRtfOnUtilHM and tblRtfOnUtilFG both have Slope1 and Intercept2, four numbers apart:
    /// 100867 and 100868 here, 100871 and 100872 in the FG enum.
    /// </summary>
    public enum tblRtfOnUtilHM
    {
        FieldHeatingMedium = 100865,
        FieldTeHMUtils = 100866,
        Slope1 = 100867,
        Intercept2 = 100868,
    }
    public enum tblRtfOnUtilFG
    {
        FieldMMscfdFuelGasUse = 100869,
        FieldTeFuelGasUtils = 100870,
        Slope1 = 100871,
        Intercept2 = 100872,
    }
    public enum tblRtfOnMetering
    {
        MeteringRate = 100873,
        Weight = 100874,
        Area = 100875,
    }
    /// <summary>
    /// The minimum and maximum diameters come first and the per-metre cost rate last, from 100876
    /// to 100878. The Min name says Inches and the Max name says Inch, and both are used as
    /// written.
    /// </summary>
    public enum tblRtfOnLoadFlowLineMinMax
    {
        Material01_MinInchesDiameter = 100876,
        Material31_MaxInchDiameter = 100877,
        LengthCostRate16_CostPerMeter = 100878,
    }
    /// <summary>
    /// tblRtfOnLoadControlTypeMin and tblRtfOnLoadControlTypeMax both have Medium and Low. Medium
    /// is 100879 in the Min enum and 100881 in the Max enum, so the same name gives a different
    /// number depending on the enum.
    /// </summary>
    public enum tblRtfOnLoadControlTypeMin
    {
        Medium = 100879,
        Low = 100880,
    }
    public enum tblRtfOnLoadControlTypeMax
    {
        Medium = 100881,
        Low = 100882,
    }
    /// <summary>
    /// The diameter comes first, then a tonnage column for each of the two kinds of arm, from
    /// 100883 to 100885.
    /// </summary>
    public enum tblRtfLoadingUnloadingArms
    {
        Dia = 100883,
        TonsPerUnloadingLoadingArm = 100884,
        TonsPerUnloadingVapourReturnArm = 100885,
    }
    public enum TabTFMETERINGWEIGHTS
    {
        OTBLMETERINGTRACKCAPACITY = 100886,
        WEIGHT = 100887,
        FOOTPRINT = 100888,
    }
    /// <summary>
    /// These members are named after four materials data tables and take 100889 to 100892; each
    /// member is only a number, not the table itself.
    /// </summary>
    public enum TabSSUmbilical
    {
        tblCSMaterialsData = 100889,
        tblDuplexMaterialsData = 100890,
        tblSuperDuplexMaterialsData = 100891,
        tblThermoplasticMaterialsData = 100892,
    }
    /// <summary>
    /// Four switch items are declared as DataItem constants, 100893 to 100896: two for the control
    /// method and two for communication. Nothing in this class ties a pair together or makes its
    /// two items exclusive.
    /// </summary>
    public static class TabGengInput
    {
        public const DataItem UseBasicControlMethod = (DataItem)100893;
        public const DataItem UseConventionalControlMethod = (DataItem)100894;
        public const DataItem UseSatelliteCommunication = (DataItem)100895;
        public const DataItem UseMicrowaveCommunication = (DataItem)100896;
    }
    /// <summary>
    /// tblWEDCS, tblWECCS and tblWEBLC list the same three members and follow one another, so a
    /// member lies 3 apart between them: Cost is 100899, 100902 and 100905.
    /// </summary>
    public enum tblWEDCS
    {
        Oil_wellpad = 100897,
        Gas_wellpad = 100898,
        Cost = 100899,
    }
    public enum tblWECCS
    {
        Oil_wellpad = 100900,
        Gas_wellpad = 100901,
        Cost = 100902,
    }
    public enum tblWEBLC
    {
        Oil_wellpad = 100903,
        Gas_wellpad = 100904,
        Cost = 100905,
    }
    /// <summary>
    /// The first member keeps the running number 100906, while the four columns after it jump to
    /// 102290. Every value is written out, so the jump leaves 100907 free for
    /// tblRtfOnLoadVapourArms. A member added after UmbilicalTerminationUnitCost without a value
    /// would get 102294, the number already given to tblSSTXMPPDrive.PowerPerPump.
    /// </summary>
    public enum tblSSTXMPPControl
    {
        MSCInvCostList = 100906,
        // Columns of the list that the subsea multiphase pump reads.
        MasterControlStationPower = 102290,
        MasterControlStationCost = 102291,
        HydraulicPowerUnitCost = 102292,
        UmbilicalTerminationUnitCost = 102293,
    }
    /// <summary>
    /// The low and high loading-arm bounds come first (100907 and 100908), then the minimum size
    /// (100909).
    /// </summary>
    public enum tblRtfOnLoadVapourArms
    {
        LoadingArm01_Low = 100907,
        LoadingArm31_High = 100908,
        SizeInches01_Min = 100909,
    }
    /// <summary>
    /// Three cost drivers are declared as DataItem constants, 100910 to 100912.
    /// </summary>
    public static class tblPL_CosRelatedDrivers
    {
        public const DataItem PowerGenerationRebar = (DataItem)100910;
        public const DataItem PowerDistributionRebar = (DataItem)100911;
        public const DataItem FoundationSteel = (DataItem)100912;
    }
    public enum tblUtilitiesProducedWater
    {
        CapacityItem = 100913,
        WeightItem = 100914,
    }
    public enum tblUtilitiesFlareSystem
    {
        CapacityItem = 100915,
        WeightItem = 100916,
    }
    /// <summary>
    /// tblTxVfdTechWater and tblTxVfdTechAir both list RATING, then WEIGHT, two numbers apart
    /// between the enums: RATING is 100917 and 100919.
    /// </summary>
    public enum tblTxVfdTechWater
    {
        RATING = 100917,
        WEIGHT = 100918,
    }
    public enum tblTxVfdTechAir
    {
        RATING = 100919,
        WEIGHT = 100920,
    }
    public enum tblTXABHazVolWellhead
    {
        PRES = 100921,
        VOL = 100922,
    }
    public enum tblTXABHazVolWaterInj
    {
        PRES = 100923,
        VOL = 100924,
    }
    public enum tblTXABHazVolUtils
    {
        PRES = 100925,
        VOL = 100926,
    }
    public enum tblTXABHazVolQuarters
    {
        PRES = 100927,
        VOL = 100928,
    }
    public enum tblTXABHazVolPower
    {
        PRES = 100929,
        VOL = 100930,
    }
    public enum tblTXABHazVolOilPro
    {
        PRES = 100931,
        VOL = 100932,
    }
    public enum tblTXABHazVolOilExp
    {
        PRES = 100933,
        VOL = 100934,
    }
    public enum tblTXABHazVolMatSteel
    {
        PRES = 100935,
        VOL = 100936,
    }
    public enum tblTXABHazVolMatPipe
    {
        PRES = 100937,
        VOL = 100938,
    }
    public enum tblTXABHazVolMatOthers
    {
        PRES = 100939,
        VOL = 100940,
    }
    public enum tblTXABHazVolMatInstr
    {
        PRES = 100941,
        VOL = 100942,
    }
    public enum tblTXABHazVolMatElec
    {
        PRES = 100943,
        VOL = 100944,
    }
    public enum tblTXABHazVolGasCompGIGL
    {
        PRES = 100945,
        VOL = 100946,
    }
    public enum tblTXABHazVolGasCompExp
    {
        PRES = 100947,
        VOL = 100948,
    }
    public enum tblTXABHazVolFlare
    {
        PRES = 100949,
        VOL = 100950,
    }
    public enum tblTXABHazVolFacilitiesForSubsea
    {
        PRES = 100951,
        VOL = 100952,
    }
    public enum tblTXABHazVolElectricalBuildings
    {
        PRES = 100953,
        VOL = 100954,
    }
    public enum tblTXABHazVolDrilling
    {
        PRES = 100955,
        VOL = 100956,
    }
    public enum tblTXABHazVolConComms
    {
        PRES = 100957,
        VOL = 100958,
    }
    public enum tblTXABHazVolBlastWall
    {
        PRES = 100959,
        VOL = 100960,
    }
    /// <summary>
    /// tblTFMassDCS, tblTFMassCCS and tblTFMassBLC each pair an interval with a skid weight, two
    /// numbers apart between the enums: Interval_m3h is 100961, 100963 and 100965.
    /// </summary>
    public enum tblTFMassDCS
    {
        Interval_m3h = 100961,
        SkidWeight_te = 100962,
    }
    public enum tblTFMassCCS
    {
        Interval_m3h = 100963,
        SkidWeight_te = 100964,
    }
    public enum tblTFMassBLC
    {
        Interval_m3h = 100965,
        SkidWeight_te = 100966,
    }
    /// <summary>
    /// CostDistributionType here is a column id of this table, 100968, and not a member of
    /// tblScheduleCostDistributionTypes.
    /// </summary>
    public enum tblScheduleActivityCostDistribution
    {
        ActivityCode = 100967,
        CostDistributionType = 100968,
    }
    /// <summary>
    /// InvCostList and DriveCost keep the running numbers 100969 and 100970. PowerPerPump is
    /// written out as 102294, right after the last column of tblSSTXMPPControl, and a new member
    /// here with no value would get 102295.
    /// </summary>
    public enum tblSSTXMPPDrive
    {
        InvCostList = 100969,
        DriveCost = 100970,
        PowerPerPump = 102294,
    }
    /// <summary>
    /// The three tblRtfOnMass enums each hold an independent-variable name and a dependent-variable
    /// unit, two numbers apart between the enums: 100971 and 100972, 100973 and 100974, 100975 and
    /// 100976.
    /// </summary>
    public enum tblRtfOnMassDCS
    {
        IndependentVariableName = 100971,
        DependentVariableUnit = 100972,
    }
    public enum tblRtfOnMassCCS
    {
        IndependentVariableName = 100973,
        DependentVariableUnit = 100974,
    }
    public enum tblRtfOnMassBLC
    {
        IndependentVariableName = 100975,
        DependentVariableUnit = 100976,
    }
    public enum tblRtfOnLngUnloadingRate
    {
        UnloadingSpeedLimited = 100977,
        Speed_m3perHr1Arms = 100978,
    }
    /// <summary>
    /// The three NoOfTrains enums each pair Mbpd with NoOfTrains, two numbers apart between the
    /// enums, covering 100979 to 100984.
    /// </summary>
    public enum tblPRTPSNoOfTrains
    {
        Mbpd = 100979,
        NoOfTrains = 100980,
    }
    public enum tblPRFlashDrumNoOfTrains
    {
        Mbpd = 100981,
        NoOfTrains = 100982,
    }
    public enum tblPRDepuraterNoOfTrains
    {
        Mbpd = 100983,
        NoOfTrains = 100984,
    }
    public enum tblInterventionTool
    {
        ColumnWells = 100985,
        Index = 100986,
    }
    /// <summary>
    /// A single adjustment factor is declared as a DataItem constant, 100987.
    /// </summary>
    public static class tblGlobalTechnical
    {
        public const DataItem TrueNorth_EmergencyPower_AdjustmentFactor = (DataItem)100987;
    }
    /// <summary>
    /// tblDROnPPDrillComp, TabPPDRSemiDevComplete and TabPPDRPlatDevComplete each pair Depth with
    /// Duration, with Depth at the even number and Duration one above: 100988 and 100989, 100990
    /// and 100991, 100992 and 100993.
    /// </summary>
    public enum tblDROnPPDrillComp
    {
        Depth = 100988,
        Duration = 100989,
    }
    public enum TabPPDRSemiDevComplete
    {
        Depth = 100990,
        Duration = 100991,
    }
    public enum TabPPDRPlatDevComplete
    {
        Depth = 100992,
        Duration = 100993,
    }
    /// <summary>
    /// This class holds a nested enum with one member, 100994, which callers reach as
    /// TabOSWellpadEquipment.Equipment_Parameters.E_Prod_inlet_diameter.
    /// </summary>
    public static class TabOSWellpadEquipment
    {
        public enum Equipment_Parameters
        {
            E_Prod_inlet_diameter = 100994,
        }
    }
    /// <summary>
    /// This class holds a single DataItem constant, 100995, whose name begins with tbl even though
    /// it is declared as an item.
    /// </summary>
    public static class tblSSTXMPPEquipment
    {
        public const DataItem tblTransformerCP = (DataItem)100995;
    }
    /// <summary>
    /// This and the next two enums each hold one member, with the numbers running from 100996 to
    /// 100998.
    /// </summary>
    public enum tblRtfInComposition
    {
        WobbeNumber = 100996,
    }
    public enum tblRtf
    {
        MwC1c2c3c4c5 = 100997,
    }
    public enum tblOnLoadBerthType
    {
        Berth = 100998,
    }
    /// <summary>
    /// This class holds one nested member, 100999, the last of the unbroken run; the next numbers
    /// in the file are those of TsActivityFields.
    /// </summary>
    public static class TabOSGeoscience
    {
        public enum SP_Pipeline_Alignment_Sheet
        {
            M_Minimum_distance_to_installation = 100999,
        }
    }
    // Columns of the project scheduling table (Tables.PROJECTSCHEDULING): the rule name, and the
    // cost and time shares of the three distribution periods.
    public static class TsActivityFields
    {
        /// <summary>
        /// The cost shares take 101281 to 101283 and the time shares 101284 to 101286, so period
        /// k's cost field is 101280 + k and its time field is 101283 + k; for period 3 that gives
        /// 101283 and 101286. These are plain ints, so using one where a DataItem or one of the
        /// enums is expected needs an explicit cast.
        /// </summary>
        public const int PROJECTSCHRULE = 101280;
        public const int DISTFROMACTIVATION_ONECOST = 101281;
        public const int DISTFROMACTIVATION_TWOCOST = 101282;
        public const int DISTFROMACTIVATION_THREECOST = 101283;
        public const int DISTFROMACTIVATION_ONETIME = 101284;
        public const int DISTFROMACTIVATION_TWOTIME = 101285;
        public const int DISTFROMACTIVATION_THREETIME = 101286;
    }
}
