# Writes the technical and cost data files of this folder (plain SQL text) from the project's callers:
# every data item and table id that the code looks up gets a row with a plain value, in the databases
# whose readers look it up, in the unit the callers ask for (the unit ids and categories come from the
# core unit files). QUESTOR8ProjectDefaults.sql is written by hand. Run again with python3 when the
# callers, the ids or the core units change.
import functools, re,glob,collections,os,xml.etree.ElementTree as ET
SRC=os.path.normpath(os.path.join(os.path.dirname(os.path.abspath(__file__)),'../..'))
OUT=SRC+'/Questor/data'
def read(f): return open(f,encoding='utf-8',errors='replace').read()
# the sources the build compiles: those a project file takes out (<Compile Remove="..."/>) are not read
removed={os.path.normpath(os.path.join(os.path.dirname(p),r)) for p in glob.glob(SRC+'/*/*.csproj') for r in re.findall(r'<Compile Remove="([^"]+)"',read(p))}
PROJECTS=('Questor','RalnoTo.Common.Persistence','EMSClient','LicenseClient','GARRALIN.Licensing.Presentation.Infrastructure','OnlineActivation','SetRmsLicense','UnitEditor','DatabaseEditor','QProjectEditor','ProjectViewer')
def sources(): return [f for p in PROJECTS for f in glob.glob(SRC+'/'+p+'/**/*.cs',recursive=True) if os.path.normpath(f) not in removed and not re.search(r'/(bin|obj)/',f)]
# DataItem numbers
di={m.group(1):int(m.group(2)) for m in re.finditer(r'^\s+([A-Za-z_]\w*) = (\d+),',read(SRC+'/Questor/DataAccess/DataItem.cs'),re.M)}
# enum members of the data access (column ids), and of the user defined components' scheduling tables (the onshore one's link table columns are a private enum)
enums={}
for f in glob.glob(SRC+'/Questor/DataAccess/*.cs')+[SRC+'/Questor/Core/UserDefinedSchedule.cs',SRC+'/Questor/Domain/Component/DrillingRigCapabilityColumns.cs',SRC+'/Questor/Domain/Component/UserDefinedOnshore.cs']:
    s=read(f)
    for m in re.finditer(r'(?:public|private) enum (\w+)\s*\{(.*?)\}',s,re.S):
        body=re.sub(r'//[^\n]*','',m.group(2)); body=re.sub(r'/\*.*?\*/','',body,flags=re.S)
        vals={}; nxt=0
        for part in body.split(','):
            part=part.strip()
            if not part or part.startswith('['): continue
            mm=re.match(r'(\w+)\s*(?:=\s*(.+))?$',part,re.S)
            if not mm: continue
            if mm.group(2):
                try: v=int(eval(re.sub(r'\b([A-Za-z_]\w*)\b',lambda x:str(vals.get(x.group(1),0)),mm.group(2))))
                except Exception: continue
            else: v=nxt
            vals[mm.group(1)]=v; nxt=v+1
        enums[m.group(1)]=vals
    # column ids given as int constants of a static class (TableIds.cs TsActivityFields)
    for m in re.finditer(r'public static class (\w+)\s*\{((?:\s*public const int \w+ = \d+;)+)\s*\}',s):
        enums[m.group(1)]={k:int(v) for k,v in re.findall(r'public const int (\w+) = (\d+);',m.group(2))}
enums['DataItem']=di
# data items named by the id classes of the …Ids.cs files (DataItem constants, nested enums)
extra={}
for idfile in sorted(os.path.basename(f) for f in glob.glob(SRC+'/Questor/DataAccess/*Ids.cs')):
    stack=[]
    for line in read(SRC+'/Questor/DataAccess/'+idfile).splitlines():
        ind=len(line)-len(line.lstrip())
        m=re.match(r'\s*public (?:static class|enum) (\w+)',line)
        if m:
            stack=[x for x in stack if x[0]<ind]+[(ind,m.group(1))]; continue
        path='.'.join(n for i,n in stack if i<ind)
        m=re.match(r'\s*public const (?:RalnoTo\.Questor\.DataAccess\.)?DataItem (\w+) = (?:\(DataItem\)(\d+)|RalnoTo\.Questor\.DataAccess\.DataItem\.(\w+));',line)
        if m: extra[path+'.'+m.group(1)]=int(m.group(2)) if m.group(2) else di[m.group(3)]; continue
        m=re.match(r'\s*(\w+) = (\d+),$',line)
        if m and len(stack)>1: extra[path+'.'+m.group(1)]=int(m.group(2))
stack=[]  # and the mooring ids of JetDBReader.Costs, as MooringUnitRate names them (JetDBReader.Costs.X.Y): item numbers, and column enum members under other names
for line in read(SRC+'/Questor/DataAccess/JetDBReader.Costs.cs').splitlines():
    ind=len(line)-len(line.lstrip()); m=re.match(r'\s*public static class (\w+)',line)
    if m: stack=[x for x in stack if x[0]<ind]+[(ind,m.group(1))]; continue
    m=re.match(r'\s*public const [\w\.]+ (\w*Mooring\w*|TableId_For\w+) = (?:\(DataItem\)(\d+)|(\d+)|RalnoTo\.Questor\.DataAccess\.(\w+)\.(\w+));',line)
    if m and m.group(4): enums[m.group(4)][m.group(1)]=enums[m.group(4)][m.group(5)]
    elif m: extra['.'.join(['JetDBReader']+[n for i,n in stack if i<ind]+[m.group(1)])]=int(m.group(2) or m.group(3))
for f in sources():
    for m in re.finditer(r'\(DataItem\)\s*(\w+)\.(\w+)\b(?!\.)',read(f)):
        if m.group(1) in enums and m.group(2) in enums[m.group(1)]: extra[m.group(1)+'.'+m.group(2)]=enums[m.group(1)][m.group(2)]
# the project cost items' distribution table and its key column, ids given as DataItem constants in 016
for f in ('DataTable','DataGroup'):
    enums[f]={k:int(v) for k,v in re.findall(r'public const DataItem (\w+) = \(DataItem\)(\d+);',read(SRC+'/Questor/Domain/Component/ProjectCosts/%s.cs' % f))}
    extra.update({f+'.'+k:v for k,v in enums[f].items()})
di.update(extra)
# core units: QUnitID name -> number, unit number -> category
qs=read(SRC+'/Questor/Core/QUnitID.cs')
qs=re.sub(r'//[^\n]*','',qs); qs=re.sub(r'/\*.*?\*/','',qs,flags=re.S)
qu={}; nxt=0
body=qs[qs.index('{',qs.index('enum QUnitID'))+1:]
for part in re.sub(r'#\w+[^\n]*','',body).split(','):
    part=re.sub(r'\[[^\]]*\]','',part).strip().rstrip('}').strip()
    mm=re.match(r'(\w+)\s*(?:=\s*([^}]+))?$',part)
    if not mm: continue
    if mm.group(2):
        try: v=int(eval(re.sub(r'\b([A-Za-z_]\w*)\b',lambda x:str(qu[x.group(1)]),mm.group(2).replace('QUnitID.',''))))
        except Exception: continue
    else: v=nxt
    qu[mm.group(1)]=v; nxt=v+1
cat={}
for c in ET.parse(SRC+'/Questor/Core/UnitsOfMeasure/EmbeddedUnitData/Master.qum.xml').getroot().iter('QUnitCategory'):
    for u in c.findtext('AllowedUnits').split(','): cat.setdefault(int(u),int(c.get('QID')))
# values named in the components' QProperties definitions: name -> unit category
qvcat={}
for f in glob.glob(SRC+'/Questor/**/*QProperties.xml',recursive=True):  # the topside's file is QProperties.xml
    for q in ET.parse(f).getroot().iter('QValue'):
        if q.get('QUnitCategory'): qvcat.setdefault(q.get('Name'),int(q.get('QUnitCategory')))
firstunit={int(c.get('QID')):int(c.findtext('AllowedUnits').split(',')[0]) for c in ET.parse(SRC+'/Questor/Core/UnitsOfMeasure/EmbeddedUnitData/Master.qum.xml').getroot().iter('QUnitCategory')}
def unit(expr):
    m=re.match(r'^\(?\s*(?:\(QUnitID\)\s*)?(?:\w+\.)*QUnitID\.(\w+)\s*\)?$',expr.strip())
    if m and m.group(1) in qu and qu[m.group(1)] in cat: return (cat[qu[m.group(1)]],qu[m.group(1)])
    m=re.match(r'^\(QUnitID\)\s*(\d+)$',expr.strip())  # a unit given by its number
    if m and int(m.group(1)) in cat: return (cat[int(m.group(1))],int(m.group(1)))
    m=re.match(r'^[\w\.]+\[\s*(?:"(\w+)"|(?:\w+\.)*(\w+))\s*\]$',expr.strip())  # read into a value: the unit category its definition gives
    if m: m=re.match(r'(\w+)',m.group(1) or m.group(2))
    if m and qvcat.get(m.group(1)) in firstunit: return (qvcat[m.group(1)],firstunit[qvcat[m.group(1)]])
    if qvcat.get(expr.strip()) in firstunit: return (qvcat[expr.strip()],firstunit[qvcat[expr.strip()]])  # a value handed in under its own name
    m=re.match(r'^\(QUnitID\)\s*(\d+)$',expr.strip())  # a unit given by its number
    if m and int(m.group(1)) in cat: return (cat[int(m.group(1))],int(m.group(1)))
    m=re.match(r'^\w+\.(\w+)$',expr.strip())  # a unit constant of a class (Units.x, const QUnitID x = QUnitID.Y)
    if m and m.group(1) in qconst: return unit('QUnitID.'+qconst[m.group(1)])
    if expr.strip() in globals().get('qconst',()): return unit('QUnitID.'+qconst[expr.strip()])  # or named in its own class (Semisub: ScheduleInputUnit, its schedule tables' times in minutes)
    m=re.match(r'^(\w+)\.(\w+)$',expr.strip())  # a member named through an alias of QUnitID (using UNIT = RalnoTo.Questor.Core.QUnitID;)
    if m and m.group(1) in globals().get('qalias',()): return unit('QUnitID.'+m.group(2))
    if expr.strip() in globals().get('qfield',()): return unit('QUnitID.'+qfield[expr.strip()])  # a unit field of the class or its base (GasCompExport: _PowerCalculationUnit)
    return None
# call sites
calls='GetItem|GetItemAsBool|IsDataItemPresent|GetItemFromTable|GetItemTextFromTable|GetItemAsBooleanFromTable|GetMaxFromTable|GetMinFromTable|GetDictionaryList|GetList|GetIdList'
pat=re.compile(r'([\w\.]*?)\s*\.\s*(%s)\s*(<[^<>()]*>)?\s*\(' % calls)
def args_at(s,i):
    depth=1; args=[]; cur=''
    while i<len(s) and depth>0:
        c=s[i]
        if c in '([{': depth+=1
        elif c in ')]}': depth-=1
        if depth==1 and c==',': args.append(cur.strip()); cur=''
        elif depth>0: cur+=c
        i+=1
    args.append(cur.strip()); return [re.sub(r'(?<=\w)\s*\.\s*(?=[A-Za-z_])','.',re.sub(r'\s+',' ',re.sub(r'//[^\n]*','',a)).strip()) for a in args]  # a member name broken over lines joined again, comments dropped
bynum=set()  # the names of items a call gives by their number
def num_item(n):  # a data item given by its number: its DataItem name, else a name made of the number
    n=int(n); k=next((k for k,v in di.items() if v==n),None)
    if k: bynum.add(k); return k
    di['DataItem%d' % n]=n; return 'DataItem%d' % n
def item_of(a):
    x=re.sub(r'^\((?:(?:\w+\.)?DataItem|int)\)\s*','',a)  # an item given cast to its type (also through a namespace alias: (Alias.DataItem)910170) or to an int
    if x in extra: return x
    if re.sub(r'^DataAccess\.','',x) in extra: return re.sub(r'^DataAccess\.','',x)  # an id class named with its namespace
    if x in dconst and len(dconst[x])==1: return next(iter(dconst[x]))  # a DataItem constant of a class in a component file (Costing.X = DataItem.Y)
    if re.match(r'^\d[\d_]*$',x): return num_item(x.replace('_',''))
    m=re.match(r'^(?:\(DataItem\)\s*)?(?:[\w\.]*\.)?DataItem\.(\w+)$',a)
    if m: return m.group(1) if m.group(1) in di else None
    m=re.match(r'^(?:\([\w\.]*\.DataItem\)\s*)?(?:\w+\.)*(\w+)\.(\w+)$',x)  # a member of a column enum standing for the item of its number (cast to a DataItem named with its namespace or not)
    if m and m.group(1) in enums and m.group(2) in enums[m.group(1)]:
        k=m.group(1)+'.'+m.group(2); di.setdefault(k,enums[m.group(1)][m.group(2)]); return k
    return None
def vals_of(v,s,depth=0,fs=None):  # the ids a variable or constant of the file is given: numbers, enum members, sums (x += (int)y)
    out=[]
    for m in re.finditer(r'\b%s\s*=\s*(?:\(\w+\)\s*)?([\w\.]+)\s*;' % re.escape(v),s):
        x=m.group(1)
        if re.match(r'^\d+$',x):
            if int(x): out.append((v,int(x)))  # 0: the declared default, no column
        else:
            c=col(x)
            if c: out.append((c[1],c[2]))
            elif re.match(r'^_\w+$',x) and depth<3: out+=vals_of(x,fs or s,depth+1)  # a field of the file: the ids it is given
    for m in re.finditer(r'\b%s\s*=(?!=)\s*([^;]+);' % re.escape(v),s):  # an expression choosing among enum members (x.Choose(E.A, E.B))
        if not re.match(r'^(?:\(\w+\)\s*)?[\w\.]+\s*$',m.group(1)):
            out+=[(c[1],c[2]) for c in map(col,re.findall(r'\b\w+\.\w+\b(?![\.(])',m.group(1))) if c and c[0]!='DataItem']
            out+=[y for x in re.findall(r'\b_\w+\b',m.group(1)) if fs and depth<3 for y in vals_of(x,fs,depth+1)]  # and the fields it chooses among
            f=re.match(r'^(\w+)\s*\(',m.group(1)); h=f and depth<2 and re.search(r'\b%s\s*\([^()]*\)\s*\{' % f.group(1),s)  # given by a method of the file: the ids it returns
            h=h and s[h.end():h.end()+(lambda n:n.start() if n else len(s))(re.search(r'\n\s*(?:public|private|protected|internal)\b',s[h.end():]))]
            if h: out+=[y for r in re.findall(r'\breturn\s+(\w+)\s*;',h) for y in vals_of(r,h,depth+1,s)]
    for m in re.finditer(r'\b%s\s*\+=\s*(?:\(int\)\s*)?(\w+)\s*;' % re.escape(v),s):
        if depth<2: out=[('%s_%d' % (v,a+b),a+b) for _,a in out for _,b in vals_of(m.group(1),s,depth+1)]
    return list(dict.fromkeys(out))
def col(a):
    m=re.match(r'^(?:\(\w+\)\s*)?(?:[\w]+\.)*?(\w+)\.(\w+)$',a)
    if m and m.group(1) in enums and m.group(2) in enums[m.group(1)]: return (m.group(1),m.group(2),enums[m.group(1)][m.group(2)])
    return None
def cols_of(a,s):  # the columns an argument names: an enum member, or the ids a variable of the file holds
    if re.match(r'^\d{4,}$',a): return [('DataItem','Column%s' % a,int(a))]  # a column given by its number
    x=re.sub(r'^\(int\)\s*','',a)
    c=col(a) or (('DataItem',x.split('.')[-1],extra[x]) if x in extra else None)  # or a data item's number standing for a column (cast to int or not)
    mask=re.match(r'^\(int\)\s*\(([\w\.\s|]+)\)$',a)  # members or-ed together (A | B): the member of the enum holding that id
    if not c and mask and all(col(x.strip()) for x in mask.group(1).split('|')):
        ms=[col(x.strip()) for x in mask.group(1).split('|')]; i=functools.reduce(lambda u,v:u|v,[x[2] for x in ms])
        c=next(((ms[0][0],k,v) for k,v in enums[ms[0][0]].items() if v==i),None)
    if c or s is None: return [c] if c else []
    dv=dict_vals(a,s)
    if dv and dv[0]=='int': return [('DataItem','Column%s' % v,int(v)) for v in dv[1]]
    m=re.match(r'^(?:\((\w+)\)\s*)?(\w+)$',a)
    if not m or re.match(r'^\d',m.group(2)): return []
    out=[]
    for n,i in vals_of(m.group(2),s):
        e=next((e for e,vs in enums.items() if e!='DataItem' and n in vs and vs[n]==i),None)
        if not e and m.group(1) in enums:  # cast to a column enum: its member of that id
            n=next((k for k,x in enums[m.group(1)].items() if x==i),n); e=m.group(1) if n in enums[m.group(1)] else None
        out.append((e,n,i) if e else ('DataItem',n,i))
    return out
# tables whose rows are matched by names the code gives: the rows, in column id order
FIXED={'TsActivityFields':[  # Activity.DistributionString: rule, cost shares and time shares (%) of the three periods
 ('UNI',33,33,34,33,33,34),('TRI',22,56,22,33,33,34),('User',33,33,34,33,33,34)],
 'tblScheduleCostDistributionTypes':[  # Activity: code, cost shares (down payments) and time shares (%) of the three periods
 ('DPD',10,10,80,33,33,34),('UNI',33,33,34,33,33,34),('TRI',22,56,22,33,33,34),('CBD',33,33,34,33,33,34),('User',33,33,34,33,33,34)],
 'tblScheduleActivityCostDistribution':[  # Activity: each activity's cost distribution by its name (SchedulingActivityCodeDatabase.Match)
 ('Design','UNI'),('Equipment','DPD'),('Materials','DPD'),('Predrilling','UNI'),('Drilling','UNI'),('Procurement','DPD'),('Prefabrication','UNI'),('Fabrication','UNI'),('Construction','UNI'),('Installation','UNI'),('Hookup','UNI'),('TieIn','UNI'),('InstallCommissioning','UNI'),('ProjectManagement','UNI'),('MobilizeToSite','UNI'),('ReadyForOperation','UNI')],
 'DataGroup':[  # ProjectCostItem.SetDistribution: cost and time shares (%) of periods one, three, two by distribution
 (10,33,80,34,10,33,'DPD'),(33,33,34,34,33,33,'UNI'),(22,33,22,34,56,33,'TRI'),(33,33,34,34,33,33,'CBD')],
 'TabPLMaterialProperties':[  # MaterialProperties: by the material's name, density (kg/m3), corrosion allowance (mm), yield stress (psi)
 ('Carbon steel X52',7850,3,52000),('Carbon steel X60',7850,3,60000),('Carbon steel X65',7850,3,65000),('Carbon steel X70',7850,3,70000),
 ('Carbon steel X80',7850,3,80000),('Clad 316 stainless',7850,0,65000),('Clad 825 alloy',7850,0,65000),('Duplex',7800,0,65000),('CRA',7800,0,65000),
 ('Flexible',7850,0,65000),('GRP',1900,0,20000),('HDPE',950,0,3000)]}
FIXED['TabMooringSoilCondition']=[  # MooringCalc: an anchor's weight factor by the soil condition's name (Soil.ConditionTypeStringEn), in column id order (factor, name): with no row of its name the anchors weigh 0
 (0.8,'Good'),(1.0,'Average'),(1.25,'Poor')]
FIXED['tblPLSchedule']=[  # Pipeline.ScheduleActivities: an activity's row by its name (StartsAfterPhase) names the activity it follows (PhaseActivity), from its start (LinkStartToFinish) or its end, in column id order (install time, link, follows, name, then lags and durations of a month)
 (0,1,'ProjectManagement','Design',1,1,1,1,1),(500000,0,'Design','Materials',1,1,1,1,1),(1000000,0,'Materials','Construction',1,1,1,1,1)]
# the other components' schedule link tables, read the same way by an activity's name (SchedulingActivityCodeDatabase.Match): the activity
# it follows, from its start or its end, each one made before it (the onshore user defined's design follows its ready for operation, which
# starts with its project management). The semi-sub's design, on its project management, starts with it (Semisub.cs
# CreateNewScheduleActivityLink; its other links are end to start or end to end) and its times, DataItem123400 and 123600, are a plain
# minute, so its five activities stand one after another on the day its project management starts, a typed start's too
FIXED['DataItem501670']=[  # Topside.ScheduleActivities (name, follows, from its end)
 ('Design','ProjectManagement',0),('Equipment','Design',1),('Fabrication','Design',1),('Construction','Fabrication',1),('MobilizeToSite','Fabrication',1),('InstallCommissioning','Construction',1)]
FIXED['tblGDSSSchdActLinkTypeAAF50']=[  # Subsea (name, from its end, follows)
 ('Design',0,'ProjectManagement'),('Drilling',1,'Design'),('InstallCommissioning',1,'Drilling'),('Installation',1,'InstallCommissioning'),('TieIn',1,'Installation')]
FIXED['Colum']=[  # UserDefined, its design made after its installation (name, from its end, follows)
 ('Equipment',0,'ProjectManagement'),('Materials',1,'Equipment'),('Fabrication',1,'Materials'),('Installation',1,'Fabrication'),('Design',0,'ProjectManagement'),('MobilizeToSite',1,'Fabrication')]
FIXED['ScheduleLinkColumn']=[  # UserDefinedOnshore, after its ready for operation (name, the two end together (else from its end), follows)
 ('Design',0,'ReadyForOperation'),('Equipment',0,'Design'),('Prefabrication',0,'Equipment'),('Installation',0,'Prefabrication')]
FIXED['tblSEScheduleLinks']=[  # Semisub (name, from its end (else the two end together), follows)
 ('Design',0,'ProjectManagement'),('Equipment',1,'Design'),('Materials',1,'Design'),('Fabrication',1,'Materials'),('Installation',1,'Fabrication')]
# items a plain 1 can't stand for (ProductionProfile.DefaultsValidation takes 1 to 366 onstream days; subsea line testing
# and pipeline trenching interpolate between two diameters): value and unit
VALUES={'OffshoreOnstreamDays':(350,'Time_Days'),'OnshoreOnstreamDays':(350,'Time_Days'),'DrillingRigDepthLimit':(120,'Length_Metres'),
 'IntelligentDeviceTransitVesselDiameterMin':(2,'Length_Inches'),'IntelligentDeviceTransitVesselDiameterMax':(36,'Length_Inches'),
 'tblConstant.TrenchDiameterLowerBound':(2,'Length_Inches'),'tblConstant.TrenchDiameterUpperBound':(36,'Length_Inches'),
 'TechDb.hp_oil':(35,'Pressure_Bars_absolute'),'TechDb.hp_gas':(80,'Pressure_Bars_absolute'),  # the topside's default production (oil processing inlet) pressure, 1 bara being below atmospheric: the arrival pressures TopsidesOilProcessingAdaptor falls back to
 # the production facility's design pressures, oil and gas case, which cap its oil processing's arrival pressure where no production manifold is
 # selected (ProductionFacility.SubComponentAdapters.cs ArrivalPressureBar): at a plain 1 barg every onshore inlet lay below one atmosphere; as the topside's above
 'TechnicalGlobalGlobalGlobalNumberValues.OilDesignPressureBarg':(35,'Design_pressure_Bar_gauge'),'TechnicalGlobalGlobalGlobalNumberValues.GasDesignPressureBarg':(80,'Design_pressure_Bar_gauge'),
 # LNG regas: a pump for each barrel a day of send-out, a berth for each cubic metre of tanker, boil-off for each cubic metre of tank
 'LngPumpingMaxUnitCapacity':(60000,'Liquid_volume_flow_Barrels_per_day'),'LngMarineInfrastructureLngTankerSize':(160000,'Liquid_volume_Cubic_metre'),'LngMarineInfrastructureUnloadingTime':(16,'Time_Hours'),
 'NominalReferenceCNGExportStorageCapacity':(160000,'Liquid_volume_Cubic_metre')}
# table values a plain 1 can't stand for (a cost a length that rounds to whole thousands): the value of every cell
RATES={'tblOnLPCivils':'100000',  # PipelineOnshoreSectionTerrain.CalculateCivilsCost: $ per km
 'D_Weight_coat_rates':'150',  # WeightCoatHandler.CalculateWeightCoatUnitRate (the offshore pipeline's weight coat line): $ per m
 'tblRtfOnLngUnloadingRate':'96000'}  # MarineInfrastructure.CalculateArmsPerBerth: m3 a day through one arm, else an arm for each
RATES.update({'TabPLSteelGrades':'1500'})  # LinePipeUnitRate: the line pipe steels' prices, $ a tonne (a subsea link's flowline line pipe, some hundreds of tonnes a 30 km line, at a plain 1 $ rounded away)
# the offshore pipeline's design hours of a PLET, an end's termination and an ESDV (Pipeline.CalculateCostQuantityDesign), beside its line's hours
VALUES.update({'PipelineDesignMhsPlet':(400,'Man_time_Man_hours'),'PipelineDesignMhsTermination':(800,'Man_time_Man_hours'),'PipelineDesignMhsEsdv':(300,'Man_time_Man_hours')})
# the topside's fabrication rates (man-hours per tonne, cost per man-hour): its cost lines are rounded to thousands, where plain 1s cost nothing
# absolute pressures, where a plain 1 bara lies below one atmosphere (the subsea's production arrival pressures,
# the pipelines' delivery pressures at the plant, an onshore gas export line's exit pressure, and the highest inlet
# pressures their sizing accepts)
VALUES.update({k:(v,'Pressure_Bars_absolute') for k,v in (('ProductionDefaultTopOfRiserOilCasePressure',35),('ProductionDefaultTopOfRiserGasCasePressure',80),
 ('GasPressureAtPlant',70),('Pipeline_exit_press',70),('LiquidPressureAtPlant',10),('LiquidPressureAtPlantAlternative5',5),('LiquidPressureAtPlantAlternative10',10),('MaxPressureInOffshoreGasLine',250),('MaxPressure_Liquid',150),('MaxPressure_NGL_LPG_LNG',100))})
VALUES.update({k+f:(100,u) for k in ('PrimarySteel','SecondarySteel','Equipment','Piping','Electrical','Instruments','Others') for f,u in (('FabMhPerTon','Man_time_per_mass_Man_hours_per_tonne'),('FabMhRate','Man_time_Man_hours'))})
# the onshore drilling's unit rates (per item, per metre, per rig day) and the wellpad group's flowline rate (per km): whole thousands of $ on their cost lines
VALUES.update({'DrillingOnshoreUnitRatePerItem':(100000,'Dimensionless_Dimensionless'),'DrillingOnshoreUnitRatePerLength':(100,'Length_Metres'),
 'DrillingOnshoreUnitRatePerDay':(20000,'Time_Days'),'WellpadGroupFlowlineUnitRate':(100000,'Length_Kilometres')})
# the offshore drilling's unit rates (per item of equipment or service, per rig day): a plain 1 $ is rounded away on its cost lines
VALUES.update({'DrillingOffshoreUnitRatePerItem':(500000,'Dimensionless_Dimensionless'),'DrillingOffshoreUnitRatePerDay':(150000,'Time_Days')})
# the onshore pipeline's pipe laying rate per km (PipelineOnshore's cost sheet; its line pipe is priced a tonne from TabPLSteelGrades): a plain 1 $ is rounded away
VALUES.update({'PipelineOnshoreLayingUnitRate':(200000,'Length_Kilometres')})
# the onshore product storage's times (ProductStorage.CalculateStorageTime): a day, where a plain 1 in the time category's unit is a second
VALUES.update({k:(1,'Time_Days') for k in ('OnshoreTankTruckStorageTimeDays','OnshoreTankCarsStorageTimeDays','OnshoreTankerStorageTimeDays','OnshorePipelineStorageTimeDays')})
# the onshore product storage's tallest atmospheric tank (ProductStorage.CalculateStorageAtmosphericTankHeight compares the tank's height with it,
# and widens a taller tank to it): at a plain 1 m every tank is widened to a 1 m high disc
VALUES.update({'OnshoreTankHeightDiameterRatioMaxValue':(20,'Dimensionless_Dimensionless')})
# the onshore field's distances to its delivery point (ProductionProfile: DistanceToInfrastructure, which PrimaryDistanceToDP and the link's new
# pipeline (frmPipelineOnshore) take; 100 km, the profile's own value without an onshore database) and to its terminal (OnshoreDetails,
# FrmConceptOnshore: the concept's facility-to-terminal pipeline, OnshoreSelector): a plain 1 m laid every such line 1 m long
VALUES.update({'OnshoreDistanceProCtoInfrastructure':(100,'Length_Kilometres')})
VALUES.update({k:(v,'Length_Kilometres') for ks,v in ((('DataItems.KdetOnshore.DistanceToTerminalInland','ANewOnshoreConceptDistanceToInlandTerminal'),50),
 (('DataItems.KdetOnshore.DistanceToTerminalCoastal','ANewOnshoreConceptDistanceToCoastalTerminal'),100)) for k in ks})
# the onshore concept's other distances (OnshoreDetails reads the KdetOnshore items into the profile, FrmConceptOnshore the creation dialog's items
# into the same values): to gas export (the production facility's gas compression's export line, GasCompression) and to the pipeline tie-in
# 100 km like the delivery point, to water disposal and source 5 km, to an existing production station (booster) 20 km; and the offshore
# field's distance to its delivery point (ProductionProfile: DistanceToInfrastructure, the default concept's export line; 120 km, the
# profile's own value without an offshore database): a plain 1 m laid each such line 1 m long
VALUES.update({k:(v,'Length_Kilometres') for ks,v in ((('DataItems.KdetOnshore.DistanceToGasExport','ANewOnshoreConceptDistanceToGasExportSite'),100),
 (('DataItems.KdetOnshore.DistanceToWaterExport','ANewOnshoreConceptDistanceToLiquidExportLocation'),100),
 (('DataItems.KdetOnshore.DistanceToWaterDispsoal','ANewOnshoreConceptDistanceToWaterInjectionSite'),5),
 (('DataItems.KdetOnshore.DistanceToWaterSource','ANewOnshoreConceptDistanceToWaterImportSite'),5),
 (('DataItems.KdetOnshore.DistanceToExistingBooster','ANewOnshoreConceptDistanceToMainOnshoreProductionFacility'),20),(('OffshoreDistanceProCtoInfrastructure',),120)) for k in ks})
# the lay vessels' extra stinger time per crossing, interpolated between two pipe diameters (LayVesselBase.GetPipelineLaying_days): the two
# breakpoints (50 and 300 mm) and their times must differ, or the slope is 0/0
VALUES.update({'layAdditionalPipeSplitDiameter50':(50,'Length_Millimetres'),'layAdditionalPipeSplitDiameter300':(300,'Length_Millimetres'),
 'layAdditionalStingerPassesDiameter50':(2,'Time_Hours'),'layAdditionalStingerPassesDiameter300':(6,'Time_Hours')})
# the LNG storage tank's cone depth below its greatest height (LngStorage: the diameter of a tank at that height divides by their difference)
VALUES.update({'StorageConeDepthMetres':(5,'Length_Metres'),'StorageMaxTankHeightMetres':(50,'Length_Metres')})
# a jacket's decommissioning (DecommEngine): its deck's height above the water, which gives its frames, and a transport barge's deadweight
VALUES.update({'TechnicalDataID.J5Reqd_DeckHeight':(25,'Length_Metres'),'TechnicalDataID.J5DWT':(5000,'Mass_Tonnes')})
# the gas compressor scrubbers' allowable wall stress (GasCompGeneral.ScrubberSizeTe), carbon steel's: below the design pressure the wall is negative
VALUES.update({'DataIndices.TechGlobalParaId_PF_Allowable_Stress':(20000,'Design_pressure_Pounds_per_square_inch_gauge')})
# and the liquid density its Souders-Brown velocity takes (sqrt((liquid - gas) / gas)), a light oil's: at a plain 1 lb/ft3 a gas of 33 kg/kmol at
# 14 bara is denser than the liquid, the root NaN and no scrubber sized
VALUES.update({'DataIndices.TechGlobalParaId_PF_Scrubber_Liquid_Density':(700,'Liquid_density_Kilograms_per_cubic_metre')})
# the gas compressors' suction temperature after cooling, without and behind a dewpoint unit (GasCompGeneral.GasCompressor): at a plain 1 C the
# export compressor of a gas topsides (80 to 113 bara) discharged below its aftercooler's 45 C outlet, a cooling duty under 0 MW
VALUES.update({'DataIndices.TechGlobalParaId_PF_Gas_Comp_Temp_After_Cooling':(40,'Temperature_Degrees_Centigrade'),'DataIndices.TechGlobalParaId_PF_Gas_Comp_Temp_After_Cooling_with_Dewpoint':(30,'Temperature_Degrees_Centigrade')})
# the production facility's closed drains and flare weigh a share of its stored oil (ProductionFacilityUtilities, tonnes a m3), as the terminal's below
VALUES.update({k:(0.05,'Dimensionless_Dimensionless') for k in ('TabPRUtilities_ClosedDrain_LiquidStorageAboveGroundWeight_te_per_m3','TabPRUtilities_ReliefFlare_LiquidStorageAbovegroundWeight_te_per_m3')})
# the terminal's flare and closed drains weigh a share of its atmospheric storage (TerminalUtilities, tonnes a m3): a plain 1 weighs a tonne a m3
VALUES.update({k:(0.05,'Dimensionless_Dimensionless') for k in ('ReliefFlare_AtmosphericStoragePercent','ClosedDrains_AtmosphericStoragePercent')})
# the offshore lines' erosional velocity constant (PipelineSizing.GetErosionalVelocityConstantInMetricUnit, whose own default is 100): at a plain 1
# the least bore a subsea line's flow allows is ten times too wide, so its production and test lines are sized at the 60 in bound
VALUES.update({'ErosionalVelocity_Ce2':(100,'Dimensionless_Dimensionless')})
# the offshore pipeline's installation vessels' day rates (DayRate: reel lay, S-lay, S-lay with DP, J-lay and the global high specification
# vessel, then the trenching vessel beside each; the supply vessel and medium AHTS; Pipeline.CostUnitRates.cs: the DSV and CSV a day, and the testing and
# commissioning equipment, dredge, rock installation and survey vessels per item a day): a plain 1 $ a day is rounded away on their cost lines
LAYTRENCH={'DataItem%d' % n:(v,'Time_Days') for n,v in ((910000,180000),(910010,150000),(910020,220000),(910030,250000),(910040,300000),
 (910100,100000),(910110,100000),(910120,100000),(910130,100000),(910140,100000))}
VALUES.update(LAYTRENCH)
VALUES.update({'DataItem%d' % n:(v,'Time_Days') for n,v in ((910170,25000),(910210,40000))})
VALUES.update({'DsvMobDemob':(70000,'Time_Days'),'CsvMobDemob':(60000,'Time_Days'),'TestingCommissioningEquipment':(10000,'Dimensionless_Dimensionless'),
 'DredgeMobDemob':(60000,'Dimensionless_Dimensionless'),'RockInstallVslMobDemob':(80000,'Dimensionless_Dimensionless'),'SurveyMobDemob':(30000,'Dimensionless_Dimensionless')})
# a topsides' installation vessels' day rates (InstallationHUC.CalcInstallationUnitRates: the large and medium AHTS, apart from the pipeline's
# medium AHTS above; Topside.Calculations: the transport from the fabrication yard): a plain 1 $ a day is rounded away on their lines
VALUES.update({'LargeAhtsVesselUnitRate':(80000,'Time_Days'),'MediumAhtsUnitRate':(40000,'Time_Days'),'TopsideCostSettings.CostTransportDayRate':(50000,'Time_Days')})
# structural steel, $ a tonne, and its fabrication, man-hours a tonne at $ a man-hour (read per tonne, StructureFabricationRate): a jacket's,
# a hull's or a buoy's materials and fabrication lines (Jacket, Semisub, GBS ...), at plain 1s some thousands of $ under a 1,000 M$ topsides
VALUES.update({'CostDataItems.MaterialUnitRateStructure':(2000,'Mass_Tonnes'),'CostDataItems.ManTimeStructure':(40,'Man_time_per_mass_Man_hours_per_tonne'),'CostDataItems.LabourRateFabricationAll':(100,'Mass_Tonnes')})
# a semi-sub hull's outfitting, $ a tonne and man-hours a tonne, its welders' rate a man-hour (read per tonne as the labour rate above), and a
# conversion's strip-out, upgrades and buoyancy man-hours a tonne (Semisub.CalculateFabricationUnitRate): at plain 1s its outfitting and fabrication cost nothing
VALUES.update({'CostDataItems.MatUnitRateOutfitting':(4000,'Mass_Tonnes'),'CostDataItems.ManTimeOutfitting':(80,'Man_time_per_mass_Man_hours_per_tonne'),'CostDataItems.LabourRateWelderSemisubs':(100,'Mass_Tonnes')})
VALUES.update({'CostDataItems.'+k:(v,'Man_time_per_mass_Man_hours_per_tonne') for k,v in (('ManTimeFabrSemisubStripout',20),('ManTimeFabrSemisubGenUpgrade',60),('ManTimeFabrSemisubMarUpgrade',60),('ManTimeFabrSemisubDrillUpgrade',60),('ManTimeSemisubBuoyancy',40))})
# a floater's anchors, $ a kg of suction pile and of drag anchor (MooringUnitRate.Anchor, the anchors line in kg), and its mooring lines' mass a metre
# a square inch of chain or wire (or an inch^1.935 of polyester rope), in kg (MooringCalc: t = k x d^2 x 0.001 x length; a 2.5 in chain 80 kg a metre):
# at plain 1s the anchors cost 1 $ a kg and a 1,500 m chain weighs 9 t
VALUES.update({'JetDBReader.Costs.TabMooringAnchorAndPileMeta.TableId_For_Anchor_Suction_Pile':(6,'Mass_Kilograms'),'JetDBReader.Costs.TabMooringAnchorAndPileMeta.TableId_For_Anchor_Drag_Embedded':(8,'Mass_Kilograms')})
VALUES.update({'GlobalMaterial_LinearMassPerSize_Chain':(13,'Length_Metres'),'GlobalMaterial_LinearMassPerSize_Wire':(3,'Length_Metres'),'GlobalMaterial_LinearMassPerSize_PET':(0.5,'Length_Metres')})
RATEITEMS={k for k in VALUES if re.search(r'UnitRate|FabMhRate',k)}  # the cost rates among the values above
RATEITEMS|=set(LAYTRENCH)  # and the lay and trenching vessels' day rates, which a strategy's exchange rate scales as the other vessels'
# the topsides' design and project management rates, $ a man-hour (Topside.Calculations; DecommEngine, read first in man-hours, hid the cost
# lines' read, so they were no currency), and its hook-up and commissioning rates, $ a man-hour at shore, inshore and offshore and the flotel's
# $ a day (InstallationHUC, into dimensionless values): cost rates a strategy's exchange rate scales, and at a plain 1 $ its half rounds back to 1 $
HOURRATES={'ManHrRateDesign':(100,'Man_time_Man_hours'),'ManHrRateProjMgmt':(100,'Man_time_Man_hours')}
HOURRATES.update({k:(v,'Dimensionless_Dimensionless') for k,v in (('HUCRateAtShore',80),('HUCRateInShore',100),('HUCRateOffshore',150),('HUCRateFlotel',40000))})
VALUES.update(HOURRATES); RATEITEMS|=set(HOURRATES)
# the offshore pipeline's design and project management rates, $ a man-hour (Pipeline.CalculateCostUnitRateDesign reads items 1001 and 1011 by
# number; their rows carry other items' names, unread offshore, and the onshore cost data's rows are those items): at a plain 1 $ a
# strategy's half rounds back to 1 $ on its cost lines
VALUESBYNUMBER={'offcost':{1001:'100',1011:'100'}}  # values set by row number, a database's
# the topsides' seawater lift and its power (TopsideUtilities: DefaultSeawaterLiftCapacity_Mbbld, CalculateSeawaterLiftPower) read items 110, 205,
# 509, 109 and 101 by number, which the DataItem members' running numbers give to other items: a seawater temperature rise of 10 degC, a
# density of 1025 kg/m3, a specific heat of 4000 J/kgK, gravity 9.81 m/s2 and the density as a plain 1025
VALUESBYNUMBER['glob']={110:'10',205:'1025',509:'4000',109:'9.81',101:'1025'}
# the water injection pumps' duty (TopsideWaterInjection.CalculatePumpDuty: MW = m3/d x kPa / factor / 10^6): m3/d x kPa is 1000/86400 W,
# so the factor is 86.4 (the default oil topsides' 9,912 m3/d at 165 bara take 1.9 MW)
VALUES.update({'MSRPFLUIDPRESSUREFACTOR':(86.4,'Dimensionless_Dimensionless')})
# the onshore production facility's and terminal's rates per tonne (bulk materials and process utilities), read from the onshore cost database:
# their cost lines, rounded to thousands, show figures where plain 1s cost nothing
ONRATES=lambda n:n in ('MaterialsCostSteelwork','MaterialsCostPiping','MaterialsCostElectrical','MaterialsCostInstruments','MaterialsCostOthers') or n.startswith(('JetPCOSP_ProdFacUtilitiesJob_','Terminal_'))
items={}   # name -> dict(dbs=set, unit=, kind=)
tables={}  # table name -> dict(item, cols{id:(name,type,unit)}, match ids, stringmatch)
def dbs_of(r):
    r=r.lower()
    if 'global' in r: return {'glob'}
    if 'defaults' in r: return {'pdef'}
    on='onshore' in r; off=r.endswith('jetdbreader.technical') or r.endswith('jetdbreader.cost') or 'offshore' in r
    if 'cost' in r or 'region' in r and 'tech' not in r: return {'oncost'} if on else {'offcost'} if off else {'offcost','oncost'}
    if 'tech' in r: return {'ontech'} if on else {'offtech'} if off else {'offtech','ontech'}
    return {'glob','offtech','ontech','offcost','oncost'}
catdef={re.sub(r'\W','',c.findtext('Name')):(int(c.get('QID')),int(c.findtext('DefaultUnitID'))) for c in ET.parse(SRC+'/Questor/Core/UnitsOfMeasure/EmbeddedUnitData/Master.qum.xml').getroot().iter('QUnitCategory')}
def qv_unit(a,s):  # the unit of a value the file makes in a unit category (x = ...CreateProperty(..., QUnitCategoryID.C)): the category's default
    m=re.match(r'^(\w+)\.QUnit\.ID$',a)
    m=m and re.search(r'\b%s\s*=[^;]*QUnitCategoryID\.(\w+)' % m.group(1),s)
    if m: return catdef.get(m.group(1))
    v=re.match(r'^\w+$',a) and re.search(r'\b%s\s*=\s*([\w\.]+)(?:\.Items\(|\[)\s*([\w\.]+|"\w+")\s*[\])]\s*;' % a,s)  # or a value of the file read into (QValue x = _qPropTE.Items(PropertyName.X)): X's unit category
    if v: return unit('%s[%s]' % v.groups())
    m=re.match(r'^(\w+)\.ID$',a)  # or the unit a value of the file is given in (q = _X.QUnit): the first unit of X's category in its definition
    m=m and re.search(r'\b%s\s*=\s*_?(\w+)\.QUnit\s*;' % m.group(1),s)
    return (qvcat[m.group(1)],firstunit[qvcat[m.group(1)]]) if m and qvcat.get(m.group(1)) in firstunit else None
def req_unit(a,s,pos,depth=0):  # a unit rate read in the unit its cost value's quantity is given in (x.RequiredUnit)
    hd=heads(s,pos)
    hd=[h for h in hd if [a] in [re.findall(r'(\w+)\s*$',x.strip()) for x in h.group(2).split(',')]][-1:] or hd  # a parameter of the method around a local function: that method's
    ps=[re.findall(r'(\w+)\s*$',x.strip()) for x in hd[-1].group(2).split(',')] if hd and re.match(r'^\w+$',a) else []
    if [a] in ps and depth<3:  # a parameter of a wrapper: the unit its callers pass (x.RequiredUnit, or a parameter of theirs: Plet.GetPletWeight(unit) -> GetWeightValve(unit))
        for w in re.finditer(r'\b%s\s*\(' % hd[-1].group(1),s):
            ca=args_at(s,w.end())
            if len(ca)==len(ps) and re.match(r'^\w+(?:\.RequiredUnit)?$',ca[ps.index([a])]) and req_unit(ca[ps.index([a])],s,w.start(),depth+1): return req_unit(ca[ps.index([a])],s,w.start(),depth+1)
    if not re.match(r'^\w+\.RequiredUnit$',a): return None
    cv=re.findall(r'AddCostUnitRateCalculations\(\s*("?[\w\.]+"?)\s*,[^\n]*$',s[:pos])  # the cost value: registered on this line,
    dv=re.findall(r'\b(\w+)\s*=\s*\w+\s*=>[^\n]*$',s[:pos])  # or through the delegate variable set on this line
    if not cv and dv: cv=re.findall(r'AddCostUnitRateCalculations\(\s*("?[\w\.]+"?)\s*,\s*%s\s*\)' % dv[-1],s)
    sp='\n'.join(partials(s))  # the file and the other files of its partial class
    if not cv and hd: cv=re.findall(r'AddCostUnitRateCalculations\(\s*("?[\w\.]+"?|\w+\([\w\.]+\))\s*,\s*[^\n]*\b%s\b' % hd[-1].group(1),sp)  # or with this method (on this line or the next)
    if not cv and hd: cv=re.findall(r'AddCostQuantityCalculations\(\s*("?[\w\.]+"?|\w+\([\w\.]+\))\s*,\s*%s\s*\)' % hd[-1].group(1),sp)  # or the quantity of a cost value, read in it by this method
    us=re.findall(r'AddCostQuantityCalculations\(\s*%s\s*,[^\n]*?QUnitID\.(\w+)\s*,\s*\w+\.RequiredUnit' % re.escape(cv[-1]),s) if cv else []
    qm=re.findall(r'AddCostQuantityCalculations\(\s*%s\s*,\s*(\w+)\s*\)' % re.escape(cv[-1]),s) if cv else [hd[-1].group(1)] if hd else []
    if not us: us=[u for x in srcs.values() for n in qm for u in re.findall(r'new CostCalculationArgs\(\s*QUnitID\.(\w+)[^;]*?\.%s\(' % n,x)]  # a quantity (its method) whose callers give its unit
    us=us or re.findall(r'AddCostQuantityCalculations\([^\n]*?QUnitID\.(\w+)\s*,\s*\w+\.RequiredUnit',s)  # else the one most quantities are given in
    cs=cv and re.sub(r'\b\w+\.(\w+)\b',lambda m:(re.findall(r'\bconst string %s\s*=\s*("[^"]*")' % m.group(1),sp) or [m.group(0)])[0],cv[-1])  # (a name made by a call on a string constant, GetCostValueName(CostValue.X): on that string)
    ln=cv and re.search(r'AddLineItem\(\s*(?:%s|%s)\s*,[^;]*QUnitCategoryID\.(\w+)\s*\)' % (re.escape(cv[-1]),re.escape(cs)),sp)  # else its cost line's unit category
    return unit('QUnitID.'+collections.Counter(us).most_common(1)[0][0]) if us else catdef.get(ln.group(1)) if ln else None
def var_unit(a,s,depth=0):  # a value read into a local holding a property (QValue x = _qPropTE["Name"]): that property's unit; or a local holding a unit (QUnitID x = QUnitID.U)
    m=s and re.match(r'^\w+$',a) and re.search(r'\b(?:QValue|QUnitID)\s+%s\s*=\s*([^;]+);' % a,s)
    b=not m and s and depth<5 and re.search(r'\bclass\s+\w+\s*:\s*(\w+)',s)  # or a unit field of its base class (GasCompExport: GasCompGeneral._PressureCalculationUnit)
    f_=b and next((x for x in srcs.values() if re.search(r'\bclass\s+%s\b' % b.group(1),x)),None)
    return unit(m.group(1)) if m else var_unit(a,f_,depth+1) if f_ else None
def line_unit(a,s,pos):  # a rate read in its cost line's quantity unit (case CostValue.X: ... CostLineUnit(name)): that line's category
    c=re.match(r'^CostLineUnit\(\w+\)$',a) and re.findall(r'\bcase\s+CostValue\.(\w+)\s*:',s[:pos])
    m=c and next((m for x in srcs.values() for m in [re.search(r'AddLineItem\(\s*"%s"\s*,[^;]*QUnitCategoryID\.(\w+)\s*\)' % c[-1],x)] if m),None)
    return catdef.get(m.group(1)) if m else None
def par_unit(a,s,pos,depth=0):  # a unit handed in by a parameter of its method: the unit the callers in its class give (F(..., CostLineUnit(name)))
    hd=s and depth<3 and re.match(r'^\w+$',a) and heads(s,pos)
    ps=[p.split()[-1] for p in hd[-1].group(2).split(',') if p.strip()] if hd else []
    for x in partials(s) if a in ps else ():
        for c in re.finditer(r'\b%s\s*\(' % hd[-1].group(1),x):
            b=args_at(x,c.end())
            u=len(b)==len(ps) and not re.match(r'^[\w<>\.]+\s+\w+$',b[0]) and (unit(b[ps.index(a)]) or line_unit(b[ps.index(a)],x,c.start()) or par_unit(b[ps.index(a)],x,c.start(),depth+1))
            if u: return u
    return None
def case_unit(a,s,pos):  # a rate read in the unit of the cost line its switch case names (case ("X"): ... GetItem(i, unitParam)): that line's category
    c=re.match(r'^\w+$',a) and re.findall(r'\bcase\s*\(?\s*"(\w+)"\s*\)?\s*:',s[:pos])
    m=c and re.search(r'AddLineItem\(\s*"%s"\s*,[^;]*QUnitCategoryID\.(\w+)\s*\)' % c[-1],s)
    return catdef.get(m.group(1)) if m else None
def branch_of(s,i):  # the condition a position stands under: that of its if block (true), of the else block after it (false)
    d=0; j=i
    while j>0:
        j-=1
        if s[j]=='}': d+=1
        elif s[j]=='{':
            if d==0: break
            d-=1
    h=re.sub(r'//[^\n]*','',re.split(r'[;{}]',s[:j])[-1]).strip()
    m=re.match(r'^(?:else\s+)?if\s*\((.*)\)$',h,re.S)
    if m: return (re.sub(r'\s+','',m.group(1)),True)
    b=h=='else' and branch_of(s,s.rindex('}',0,j))
    return b and (b[0],False)
def branch_unit(ca,ua,c,s,pos):  # a column and its unit held in locals set together (if (x) { col = E.A; unit = QUnitID.U; }, or col = x ? E.A : E.B beside if (x) { unit = ... }): the unit of the column's branch
    if not (s and re.match(r'^\w+$',ca) and re.match(r'^\w+$',ua)): return None
    hd=heads(s,pos); b=s[hd[-1].start() if hd else 0:pos]
    us=[(branch_of(b,m.start()),m.group(1)) for m in re.finditer(r'\b%s\s*=\s*QUnitID\.(\w+)\s*;' % ua,b)]
    for m in re.finditer(r'\b%s\s*=(?!=)\s*([^;]+);' % ca,b):
        if not re.search(r'\.%s\b' % c[1],m.group(1)): continue
        t=re.match(r'^([^?]+)\?([^:]+):(.+)$',m.group(1),re.S)
        br=(re.sub(r'\s+','',t.group(1)),bool(re.search(r'\.%s\b' % c[1],t.group(2)))) if t else branch_of(b,m.start())
        u=next((u for x,u in us if br and x==br),None)
        if u: return unit('QUnitID.'+u)
    return None
def in_case_unit(a,s,pos):  # a table's return column read in the unit of the cost line a case of its own method names
    hd=heads(s,pos)
    return case_unit(a,s,pos) if hd and re.search(r'\bcase\s*\(?\s*"',s[hd[-1].start():pos]) else None
def heads(s,pos):  # the method headers before pos (the last one holds pos)
    return [h for h in re.finditer(r'\b(\w+)\s*(?:<[^<>()]*>)?\s*\(([^()]*)\)\s*(?:where [^{]*)?(?:\{|=>)',s[:pos]) if h.group(1) not in ('if','for','foreach','while','switch','using','catch','lock')]
def in_rate(s,p):  # a read in a cost line's unit rate calculation (AddCostUnitRateCalculations(name, args => ...) or a method it names)
    hm=heads(s,p)
    return bool(re.search(r'AddCostUnitRateCalculations\(',s[s.rfind(';',0,p)+1:p]) or hm and re.search(r'AddCostUnitRateCalculations\([^;]*\b%s\b' % hm[-1].group(1),pcache.setdefault(('j',id(s)),'\n'.join(partials(s)))))
def one_call(it,a,name,m,s=None,pos=None,sc=None):  # sc: the file of a wrapped lookup itself
        if not it: return
        e=items.setdefault(it,{'dbs':set(),'unit':None,'kind':'value'})
        e['dbs']|=dbs_of(m.group(1))
        hd=s and re.match(r'^\w+$',m.group(1)) and heads(s,m.start() if pos is None else pos)
        r=hd and re.search(r'\b%s\s*=\s*(JetDBReader\.\w+)\s*;' % m.group(1),s[hd[-1].start():m.start() if pos is None else pos])
        if r: e['dbs']|=dbs_of(r.group(1))  # also the reader the method holds in that local (var x = JetDBReader.TechnicalGlobal)
        cd=dbs_of(m.group(1))|(dbs_of(r.group(1)) if r else set())  # in each database the unit of the read naming the fewest databases (item 1011: the pipeline's man-hour rate in the cost data, LNGDensity in the global data)
        if name in ('GetItem','IsDataItemPresent') and len(a)>1 and (e['unit'] is None or any(len(cd)<e.get('dbunit',{}).get(d,(9,))[0] for d in cd)):
            p=m.start() if pos is None else pos  # a unit taken from a cost line's quantity (rate): the item is a cost rate, held as currency
            rate,u=next(((r,x) for r,f in ((0,lambda:unit(a[1])),(1,lambda:req_unit(a[1],s,p)),(0,lambda:qv_unit(a[1],s)),(1,lambda:case_unit(a[1],s,p)),(0,lambda:var_unit(a[1],s)),(1,lambda:line_unit(a[1],s,p)),(1,lambda:par_unit(a[1],s,p))) for x in [f()] if x),(0,None))
            e['unit']=e['unit'] or u
            if rate: e['rate']=True
            for d in cd if u else ():
                if len(cd)<e.setdefault('dbunit',{}).get(d,(9,))[0]: e['dbunit'][d]=(len(cd),u)
        if name=='GetItem' and s and cd & {'offcost','oncost'} and not e.get('rate'):  # or read in a cost line's unit rate calculation
            e['rate']=not re.search(r'Markup|Factor|Percent',it) and in_rate(s,m.start() if pos is None else pos)
        if name=='GetItemAsBool': e['kind']='bool'
        if name in ('GetItem','GetItemAsBool','IsDataItemPresent'): return
        # table lookups
        e['kind']='table'
        e.setdefault('tdbs',set()).update(dbs_of(m.group(1)) | (dbs_of(r.group(1)) if r else set()))  # the databases it is a table in (read by number as a value in another: a value there)
        cols=[(i,c) for i,x in enumerate(a[1:],1) for c in cols_of(x,s)]
        if not cols and sc and e.get('table') and len(a)>=6:  # a wrapper's caller: the units it reads the wrapper's own match and return columns in
            for x,u in ((a[2],unit(a[3])),(a[4],unit(a[5]))):
                for c in cols_of(x,sc):
                    old=tables[e['table']]['cols'].get(c[2])
                    if old and old[2] is None and u: tables[e['table']]['cols'][c[2]]=(old[0],old[1],u)
        if not cols: return
        vt=s and re.match(r'^\w+$',a[1]) and re.search(r'\b%s\s*=\s*[\w\.]*GetItemTextFromTable\(' % a[1],s)  # a value to match read from another table (Activity: distribution)
        tname=(next((c for i,c in cols if i>1),cols[0][1]) if vt else cols[0][1])[0]  # the table of the columns it matches and returns, not that other table's
        tname=it.split('.')[-1] if tname=='DataItem' else re.sub(r'Meta$','',tname)
        t=tables.setdefault(tname,{'item':it,'cols':{}})
        e['table']=tname
        def setcol(c,typ,u):
            old=t['cols'].get(c[2])
            if old is None or (old[2] is None and u): t['cols'][c[2]]=(c[1],typ if old is None else old[1],u)
        if name in ('GetMaxFromTable','GetMinFromTable','GetDictionaryList','GetList','GetIdList'):
            for i,c in cols: setcol(c,'TEXT' if name=='GetDictionaryList' and i==2 else 'DOUBLE',unit(a[-1]) or branch_unit(a[i],a[-1],c,s,m.start() if pos is None else pos) if name!='GetDictionaryList' else None)
            if name=='GetDictionaryList' and cols and cols[0][0]==1: t.setdefault('match',set()).add(cols[0][1][2]); t.setdefault('keys',set()).add(cols[0][1][2])  # keys differ from row to row
            return
        strmatch=a[1].startswith('"') or name in ('GetItemTextFromTable','GetItemAsBooleanFromTable') or tname in FIXED and len(a)<6  # a fixed table's rows by name; a value given in a unit is a number (the pipeline schedule's install time)
        # positions: (item, value, match, [srcUnit], return, [retUnit]); a return column a wrapper holds in a local (LinePipeUnitRate's materialColumn, called from another file): the columns the wrapper's file gives it
        mc=(cols_of(a[2],s) or [None])[0] if len(a)>2 else None
        rest=a[3:]
        su=None; ru=None; rr=0; p=m.start() if pos is None else pos
        if len(rest)>=3: su=unit(rest[0]); rc=cols_of(rest[1],s) or sc and cols_of(rest[1],sc) or []; rr,ru=next(((r,x) for r,f in ((0,lambda:unit(rest[2])),(1,lambda:req_unit(rest[2],s,p)),(0,lambda:qv_unit(rest[2],s)),(1,lambda:in_case_unit(rest[2],s,p))) for x in [f()] if x),(0,None))
        elif len(rest)==2: rc=cols_of(rest[0],s); ru=unit(rest[1]) if not col(rest[1]) else None
        else: rc=cols_of(rest[0],s) if rest else []
        ce=pos is None and re.search(r'\((\w+)\)\s*$',s[:m.start()])  # a value cast to an enum of the sources that has no member 1: its first member
        if ce and ce.group(1) in efirst: [t.setdefault('vals',{}).__setitem__(c[2],efirst[ce.group(1)]) for c in rc]
        if mc: setcol(mc,'TEXT' if strmatch else 'DOUBLE',su or len(rest)>=3 and branch_unit(a[2],rest[0],mc,s,m.start() if pos is None else pos) or None)
        for c in rc: setcol(c,'TEXT' if name=='GetItemTextFromTable' else 'BIT' if name=='GetItemAsBooleanFromTable' else 'DOUBLE',ru)
        if name=='GetItemFromTable' and cd & {'offcost','oncost'} and (rr or s and in_rate(s,p)): t.setdefault('cur' if rr else 'curin',set()).update(c[2] for c in rc)  # a cost line's rate column (or a cost column read in its calculation): currency
        if name=='GetItemFromTable' and cd & {'offcost','oncost'}: t.setdefault('costrd',set()).update(c[2] for c in rc)  # a column read from the cost data (a cost named so is currency wherever it is read: the wellpad's power generation costs)
        if not rc and mc and rest and mc[0]!='DataItem':  # a return column chosen at run time: any member of the match column's enum
            for cn,cid in enums[mc[0]].items():
                if cid!=mc[2]: setcol((mc[0],cn,cid),'DOUBLE',ru)
        if mc: t.setdefault('match',set()).add(mc[2]); t.setdefault('reads',set()).update((mc[2],c[2]) for c in rc)
        for x in cols_of(a[2],s)[1:] if len(a)>2 else (): setcol(x,'TEXT' if strmatch else 'DOUBLE',su or len(rest)>=3 and branch_unit(a[2],rest[0],x,s,m.start() if pos is None else pos) or None); t['match'].add(x[2])  # a match column variable given more ids: each
propcache={}
def obj_dict(a,s):  # fields of an object taken from a dictionary of objects of the file (x = D[key]; D = new Dictionary<K, C> { {k, new C(...)} }): one argument list an entry, each field the argument its constructor sets it from
    for x in a:
        m=re.match(r'^(\w+)\.\w+$',x); d=m and re.search(r'\b%s\s*=\s*(\w+)\[[^\]]*\]\s*;' % m.group(1),s)
        b=d and re.search(r'\b%s\s*=\s*new Dictionary<\s*\w+\s*,\s*(\w+)\s*>\s*\{(.*?)\};' % d.group(1),s,re.S)
        c=b and re.search(r'\b%s\s*\(([^()]*)\)\s*\{([^}]*)\}' % b.group(1),s)
        if not c: continue
        ps=[y.split()[-1] for y in c.group(1).split(',')]; fs={f:ps.index(p) for f,p in re.findall(r'\b(\w+)\s*=\s*(\w+)\s*;',c.group(2)) if p in ps}
        return [[ca[fs[y.split('.')[1]]] if y.split('.')[0]==m.group(1) and y.split('.')[-1] in fs else y for y in a] for ca in (args_at(b.group(2),e.end()) for e in re.finditer(r'\bnew %s\s*\(' % b.group(1),b.group(2)))]
    return None
def expand(a,s,pos):  # arguments given by properties of the file (return x; or c ? x : y): one argument list per class and branch
    od=obj_dict(a,s)
    if od: return od
    if s not in propcache:
        props=propcache[s]=collections.defaultdict(dict)
        for x in re.split(r'(?=\bclass\s+\w+)',re.sub(r'//[^\n]*','',s)):
            cl=re.match(r'class\s+(\w+)',x)
            for pm in re.finditer(r'\b(\w+)\s*\{\s*get\s*\{\s*return\s+([^;]+);\s*\}',x): props[cl.group(1) if cl else ''][pm.group(1)]=re.sub(r'\s+',' ',pm.group(2).strip())
    props=propcache[s]
    names=[re.sub(r'^\(\w+\)\s*','',x) for x in a]
    if not any(n in p for p in props.values() for n in names): return [a]
    here=(re.findall(r'\bclass\s+(\w+)',s[:pos]) or [''])[-1]
    out=[]
    for cl in [here] if all(n in props[here] for n in names if any(n in p for p in props.values())) else [c for c in props if c!=here]:
        b=[props[cl].get(n,props[here].get(n,x)) for n,x in zip(names,a)]
        conds=[re.match(r'^([^?]+)\?([^:]+):(.+)$',x) for x in b]
        for i in (2,3) if any(conds) else (0,):
            out.append([c.group(i).strip() if c else x for c,x in zip(conds,b)])
    return out
srcs={f:read(f) for f in sources() if '/Questor/DataAccess/' not in f}
efirst={}  # enums of the sources without a member 1: the value of their first member
for x in srcs.values():
    for n,b in re.findall(r'\benum\s+(\w+)\s*\{([^}]*)\}',re.sub(r'//[^\n]*','',x)):
        vs=re.findall(r'^\s*\w+\s*=\s*(-?\d+)\s*,?\s*$',b,re.M)
        if vs and len(vs)==len([y for y in b.split(',') if y.strip()]) and '1' not in vs: efirst.setdefault(n,int(vs[0]))
qalias={x for s_ in srcs.values() for x in re.findall(r'\busing (\w+) = (?:[\w\.]*\.)?QUnitID;',s_)}-{'QUnitID'}
dconst=collections.defaultdict(set)
for x in srcs.values():
    for c,b in re.findall(r'\bclass (\w+)\s*\{((?:\s*(?://[^\n]*|public const DataItem \w+ = DataItem\.\w+;))+)',x): [dconst[c+'.'+k].add(v) for k,v in re.findall(r'const DataItem (\w+) = DataItem\.(\w+);',b) if v in di]
# items and column ids a property takes from a dictionary of its class (X = Dict[key];): file -> property -> (value type, values)
dictprops=collections.defaultdict(dict)
for f_,s_ in srcs.items():
    ds={dm.group(1):(dm.group(2),re.findall(r',\s*(DataItem\.\w+|\d+)\s*\}',dm.group(3))) for dm in re.finditer(r'\b(\w+)\s*=\s*new Dictionary<\s*\w+\s*,\s*(DataItem|int)\s*>\s*\{(.*?)\};',s_,re.S)}
    for pm in re.finditer(r'\b(?:this\.)?(\w+)\s*=\s*(\w+)\[\s*\w+\s*\]\s*;',s_):
        if pm.group(2) in ds: dictprops[f_][pm.group(1)]=ds[pm.group(2)]
def dict_vals(a,s):  # a property of an object the file makes (x = new C(...)) set from a dictionary of C: the dictionary's values
    m=re.match(r'^(\w+)\.(\w+)$',a)
    c=m and s and re.search(r'\b%s\s*=\s*new\s+(\w+)\s*\(' % m.group(1),s)
    f_=c and next((f for f,x in srcs.items() if re.search(r'\bclass\s+%s\b' % c.group(1),x)),None)
    return dictprops.get(f_,{}).get(m.group(2)) if f_ else None
qconst=collections.defaultdict(set); qfield=collections.defaultdict(set)
for x in srcs.values():
    for k,v in re.findall(r'\bconst QUnitID (\w+) = (?:\w+\.)*QUnitID\.(\w+);',x): qconst[k].add(v)
    for k,v in re.findall(r'\b(?:protected|private|public|internal) QUnitID (\w+) = (?:\w+\.)*QUnitID\.(\w+);',x): qfield[k].add(v)  # and the unit fields of classes (GasCompGeneral._PowerCalculationUnit)
qconst,qfield=({k:v.pop() for k,v in d.items() if len(v)==1} for d in (qconst,qfield))  # names given one unit only
dimeth=collections.defaultdict(list)  # methods returning a DataItem: name -> their bodies
for x in srcs.values():
    for h in re.finditer(r'\bDataItem\s+(\w+)\s*\([^()]*\)\s*\{',x): dimeth[h.group(1)].append(x[h.end():h.end()+(lambda n:n.start() if n else len(x))(re.search(r'\n\s*(?:public|private|protected|internal)\b',x[h.end():]))])
# DataItem properties (an adapter's or interface's): name -> the items their getters return, over all files
diprops=collections.defaultdict(list)
for s in srcs.values():
    for pm in re.finditer(r'\bDataItem\s+(?:[\w\.]+\.)?(\w+)\s*(?:\{\s*get\s*\{\s*return\s+([^;]+);|=>\s*([^;]+);)',s):
        x=re.sub(r'\s+',' ',(pm.group(2) or pm.group(3)).strip()); c=re.match(r'^([^?]+)\?([^:]+):(.+)$',x)
        diprops[pm.group(1)]+=[y.strip() for y in (c.group(2),c.group(3))] if c else [x]
for s in srcs.values():  # a DataItem property set from a dictionary of the file (X = Xs[key]): the dictionary's items
    for x,d in re.findall(r'\b(\w+) = (\w+)\[\w+\];',s):
        b=re.search(r'\b%s = new Dictionary<[^>]*DataItem>\s*\{(.*?)\};' % d,s,re.S)
        if b and re.search(r'\bDataItem %s \{ get;' % x,s): diprops[x]+=['DataItem.'+y for y in re.findall(r'DataItem\.(\w+)',b.group(1))]
wcache={}
def wrapper_calls(w,s,private):  # calls of a wrapper method: in its file, and in every file when it is not private
    k=(w,id(s) if private else '*')
    if k not in wcache: wcache[k]=[(s2,x) for s2 in (partials(s) if private else srcs.values()) if w in s2 for x in re.finditer(r'\b%s\s*(?:<[^<>()]*>)?\s*\(' % w,s2)]  # a private one of a partial class: in the class's other files too
    return wcache[k]
swdefer=[]  # switches whose case a caller hands on from its own callers: (the switch's text, the local it sets)
def sw_pick(t,y,v):  # the C a switch sets y to in the case v gives (case E.X: y = C;): v a member of E, or its number
    e=re.match(r'^\d+$',v) and re.search(r'case\s+(?:\w+\.)*?(\w+)\.\w+\s*:',t)
    if e: v=next((n for x in srcs.values() for n in re.findall(r'\benum %s\s*\{[^}]*?\b(\w+)\s*=\s*%s\b' % (e.group(1),v),x)),v)
    c=re.findall(r'case\s+(?:\w+\.)*%s\s*:\s*\{?\s*%s\s*=\s*([\w\.]+)\s*;' % (v.split('.')[-1],y),t)
    return c[0] if c else None
pcache={}
def partials(s):  # a file and the other files of its partial classes
    pc=set(re.findall(r'\bpartial\s+class\s+(\w+)',s))
    if id(s) not in pcache: pcache[id(s)]=[s]+[y for y in srcs.values() if y is not s and pc & set(re.findall(r'\bpartial\s+class\s+(\w+)',y))]
    return pcache[id(s)]
def sw_case(y,ps,sub,body):  # a local a switch on a parameter sets (switch (p) { case E.X: y = C; }): the C of the case the caller gives
    d=re.match(r'^@sw(\d+):(\w+)$',y)  # a switch left to the callers, on what this method hands in (a parameter, or a local cast from one: var t = (E)p;)
    if d:
        l=re.search(r'\b%s\s*=\s*\([\w\.]+\)\s*(\w+)\s*;' % d.group(2),body); v=sub.get(l.group(1) if l else d.group(2))
        return (sw_pick(*swdefer[int(d.group(1))],v) or ('@sw%s:%s' % (d.group(1),v) if re.match(r'^[A-Za-z_]\w*$',v) else y)) if v else y
    sw=re.match(r'^\w+$',y) and y not in ps and [x for x in re.finditer(r'switch\s*\(\s*(\w+)\s*\)',body) if x.group(1) in sub]
    c=sw and sw_pick(body[sw[-1].start():],y,sub[sw[-1].group(1)])
    if sw and not c and re.match(r'^[A-Za-z_]\w*$',sub[sw[-1].group(1)]) and re.search(r'case[^:]*:\s*\{?\s*%s\s*=' % y,body[sw[-1].start():]):
        swdefer.append((body[sw[-1].start():],y)); return '@sw%d:%s' % (len(swdefer)-1,sub[sw[-1].group(1)])
    return c or y
def prop_local(y,sub,body):  # the unit of a local holding the property a parameter names (q = x.Properties[p]; q.QUnit.ID): that property's, as the caller names it
    m=re.match(r'^(\w+)\.QUnit\.ID$',y); m=m and re.search(r'\b%s\s*=\s*([\w\.]+)\[\s*(\w+)\s*\]\s*;' % m.group(1),body)
    return m.group(1)+'['+sub[m.group(2)]+']' if m and m.group(2) in sub else y
def wrap(a,name,m,s,pos,depth=0,s0=None):  # a wrapper method passing its parameters on: the lookup once for each call of the wrapper
    if depth>3 or not any(re.match(r'^(\(\w+\)\s*)?[A-Za-z_]\w*$',x) for x in a): return
    hd=heads(s,pos)
    if not hd: return
    ps=[re.findall(r'(\w+)\s*(?:=[^,]*)?$',x.strip()) for x in hd[-1].group(2).split(',')]
    ext=hd[-1].group(2).strip().startswith('this ')  # an extension method: the callers give the first argument before the dot
    ps=[x[0] for x in ps if x]
    if not any(re.sub(r'^\(\w+\)\s*','',x) in ps for x in a): return
    private=re.search(r'\bprivate\b[^;{}]*$',s[:hd[-1].start(1)]) or not re.search(r'\b(?:public|protected|internal)\b[^;{}]*$|\.$',s[:hd[-1].start(1)])  # no modifier: private (an explicit interface member, I.M: not)
    for s2,w in wrapper_calls(hd[-1].group(1),s,private):
        if s2 is s and w.start()==hd[-1].start(1): continue
        wa=(['this'] if ext else [])+args_at(s2,w.end())
        if len(wa)!=len(ps): continue
        tv=[re.match(r'^[^?:]+\?\s*([^?:]+?)\s*:\s*([^?:]+)$',x) for x in wa]  # an argument given as c ? A : B: the wrapper's lookup once for each
        for sub in [dict(zip(ps,[t.group(k) if t else x for t,x in zip(tv,wa)])) for k in ((1,2) if any(tv) else (0,))]:
          wrap_call(a,name,m,s,pos,depth,s0,hd,ps,s2,w,sub)
def wrap_call(a,name,m,s,pos,depth,s0,hd,ps,s2,w,sub):  # wrap's lookup for one call of the wrapper
        b=[re.sub(r'^(\(\w+\)\s*)?(\w+)(?=$|\.)',lambda x:(x.group(1) or '')+sub.get(x.group(2),x.group(2)),y) for y in a]
        b=[(re.findall(r'\b%s\s*=\s*(\d{4,})\s*;' % y,s[hd[-1].start():pos]) or [y])[0] if re.match(r'^\w+$',y) and y not in ps else y for y in b]  # a column the wrapper holds in a local: its number
        b=[sw_case(y,ps,sub,s[hd[-1].start():pos]) for y in b]
        b=[prop_local(y,sub,s[hd[-1].start():pos]) for y in b]
        bb=[swdefer[int(y[3:].split(':')[0])][1] if y.startswith('@sw') else y for y in b]  # a switch still left to the callers: read as its local, as before
        its=items_at(bb[0],s2,w.start()) if bb[0]!=a[0] else items_at(bb[0],s0 or s,m.start())
        for it in its: one_call(it,bb,name,m,s2,w.start(),s0 or s)
        if not its: wrap(b,name,m,s2,w.start(),depth+1,s0 or s)  # passed on again by the caller
        for x in [sub[p] for p in re.findall(r'\b%s\s*=\s*(\w+)\s*;' % re.escape(a[0]),s[hd[-1].start():pos]) if p in sub] if re.match(r'^\w+$',a[0]) else []:  # the item variable set from another parameter
            for it in items_at(x,s2,w.start()): one_call(it,[x]+b[1:],name,m,s2,w.start(),s0 or s)
def returns_of(f,s):  # the items a method of the file returns
    h=re.search(r'\b%s\s*\([^()]*\)\s*\{' % f,s)
    nx=h and re.search(r'\n\s*(?:public|private|protected|internal)\b',s[h.end():])
    return [x for y in re.findall(r'\breturn\s+([^;]+);',s[h.end():h.end()+nx.start() if nx else len(s)]) for x in ([item_of(y)] if item_of(y) else re.findall(r'\bDataItem\.(\w+)',y))] if h else []  # or the items a call it returns picks among (SelectItemBasedOnCompressorType(DataItem.A, DataItem.B))
def items_at(x,s,pos):  # the data items an item argument names
    b=re.match(r'^(\w+) \+ (\d+)$',x); b=b and (re.findall(r'\bconst DataItem %s = \(DataItem\)(\d+);' % b.group(1),s),int(b.group(2)))
    if b and b[0]: return [num_item(int(b[0][0])+b[1])]  # a constant base item of the file plus an offset (TechnicalItemBase + 11)
    its=[item_of(x)]
    d=re.match(r'^(\w+)\[[^\]]+\]$',x); d=d and re.search(r'\b%s\s*=\s*new\s+[\w\.]*Dictionary<[^;]*?DataItem\s*>\s*(?:\(\s*\))?\s*\{(.*?)\};' % d.group(1),s,re.S)
    if d: return [y for y in re.findall(r',\s*(?:[\w\.]*\.)?DataItem\.(\w+)\s*\}',d.group(1)) if y in di]  # an entry of a dictionary of items of the file (D[key])
    if not its[0] and re.match(r'^\w+$',x):  # a variable: the data items its method (else its file) assigns to it
        hd=heads(s,pos)
        for body in (s[hd[-1].start():pos] if hd else '',s):
            its=[y for y in re.findall(r'\b%s\s*=\s*DataItem\.(\w+)\s*;' % x,body) if y in di]
            its+=[item_of(y) for y in re.findall(r'\b%s\s*=\s*(\(DataItem\)\s*[\w\.]+)\s*;' % x,body)]  # (a number, or a column id: var table = (DataItem)TabSSPletJumperFlex.LineDiam;)
            its+=[y for c in re.findall(r'\b%s\s*=[^;]*?\bswitch\s*\{([^}]*)\}' % x,body) for y in re.findall(r'DataItem\.(\w+)',c) if y in di]  # the items of a switch expression (x = v switch { ... => DataItem.A })
            its+=[item_of(y) for c in re.findall(r'\b%s\s*=[^;=?]*\?\s*([\w\.]+)\s*:\s*([\w\.]+)\s*;' % x,body) for y in c]  # one of two items (c ? A : B)
            its+=[item_of(y) for c in re.findall(r'\b%s\s*=\s*[\w\.]+\((.*?)\);' % x,body,re.S) for y in re.findall(r'\breturn\s+([\w\.]+)\s*;',c)]  # the items the delegates of a choice return (x = T.Choose(delegate { return A; }, delegate { return B; }))
            its+=[y for c in re.findall(r'\b%s\s*=\s*[\w\.]*\s*\(([^;]*)\)\s*;' % x,body) for y in re.findall(r'\bDataItem\.(\w+)',c) if y in di and not re.search(r'\b(?:%s)\b' % calls,c)]  # the items a method of another class picks among (x = o.Select(c ? DataItem.A : DataItem.B, ...), or on a value in brackets: x = ((E)v).Choose(DataItem.A, ...))
            its+=[z for m_,v_ in re.findall(r'\b%s\s*=\s*[\w\.]*\.(\w+)\(\s*(?:\w+\.)*(\w+)\s*\)\s*;' % x,body) for b_ in dimeth.get(m_,()) for z in re.findall(r'\bcase\s+(?:\w+\.)*%s\s*:\s*return\s+DataItem\.(\w+)\s*;' % v_,b_) if z in di]  # the items a method of another class returns for the member handed in (x = o.M(E.V): case E.V: return DataItem.Y;, DataDifferentiation.GasCompDataItem)
            for y in re.findall(r'\b%s\s*=\s*((?:\w+\.)+\w+)\s*;' % x,body):  # an item of an id class under another name (TechDb.x): the one item of that name
                ks=[item_of(y)] if item_of(y) else [k for k in extra if k.split('.')[-1]==y.split('.')[-1]]
                if len(ks)==1: its.append(ks[0])
            f2=re.search(r'\b%s\s*=\s*(\w+)\s*\(' % x,body)  # given by a method of the file: the items it returns
            its+=returns_of(f2.group(1),s) if f2 else []
            if its or re.search(r'\b%s\s*=[^=]' % x,body): break
    c=re.match(r'^(?:\w+\.)?(\w+)\s*\(',x)  # a call of a method of the file: the items it returns
    if not any(its) and c: its=returns_of(c.group(1),s)
    hd=c and not any(its) and heads(s,pos)  # a delegate parameter called (Func<DataItem> f: f()): the items the methods its callers hand in return (M(() => F(x)))
    if hd and re.search(r'\bFunc<\s*DataItem\s*>\s+%s\b' % c.group(1),hd[-1].group(2)): its=[y for w in re.finditer(r'\b%s\s*\(\s*\(\)\s*=>\s*(\w+)\s*\(' % hd[-1].group(1),s) for y in returns_of(w.group(1),s)]
    t=re.match(r'^(\w+)\.(\w+)$',x); t=t and re.search(r'\bforeach\s*\(\s*var\s+%s\s+in\s+(\w+)\s*\)' % t.group(1),s[:pos]) and t  # a field of a row of a static tuple array (foreach (var b in _Rows) ... b.Rate): that field of every row
    tr=t and re.search(r'\(([^()]*)\)\[\]\s*%s\s*=\s*\{(.*?)\};' % re.findall(r'\bforeach\s*\(\s*var\s+%s\s+in\s+(\w+)\s*\)' % t.group(1),s[:pos])[-1],s,re.S)
    if tr and t.group(2) in [f.split()[-1] for f in tr.group(1).split(',')]:
        i=[f.split()[-1] for f in tr.group(1).split(',')].index(t.group(2)); its=[item_of(r[i]) for r in (args_at(tr.group(2),x.end()) for x in re.finditer(r'(?m)^\s*\(',tr.group(2))) if len(r)>i]
    if not any(its) and re.match(r'^(\w+\.)?\w+$',x):  # a DataItem property: the items its getters return
        its=[item_of(y) for y in diprops.get(x.split('.')[-1],())]
    return [y for y in its if y]
for f,s in srcs.items():
    for m in pat.finditer(s):
      for a in expand(args_at(s,m.end()),s,m.start()):
        name=m.group(2)
        for it in items_at(a[0],s,m.start()) if a else ():
            one_call(it,a,name,m,s)
        wrap(a,name,m,s,m.start())
# items not passed straight to a lookup: the databases that their files read
filedbs=collections.defaultdict(set); itemfiles=collections.defaultdict(set); lineunit={}
for f in sources():
    if '/Questor/DataAccess/' in f: continue
    s_=read(f)
    for m in pat.finditer(s_): filedbs[f]|=dbs_of(m.group(1))
    for m in re.finditer(r'\bDataItem\.(\w+)',s_): itemfiles[m.group(1)].add(f)
    for p in set(re.findall(r'\(DataItem\)\s*([A-Za-z_]\w*)',s_)):  # numbers given to a method whose int parameter the file casts to DataItem (AddBulkDataItem(..., 30102301))
        for h in re.finditer(r'\b(\w+)\s*\(([^()]*\bint %s\b[^()]*)\)\s*\{' % p,s_):
            ps=[x.split()[-1] for x in h.group(2).split(',')]
            for c in re.finditer(r'\b%s\s*\(' % h.group(1),s_):
                a=args_at(s_,c.end())
                if len(a)==len(ps) and re.match(r'^\d+$',a[ps.index(p)]): itemfiles[num_item(a[ps.index(p)])].add(f)
    for c,u in re.findall(r'\bif\s*\(((?:\s*(?:\|\|)?\s*\w+\s*==\s*"\w+")+)\s*\)\s*\{?\s*\w+\s*=\s*([\w\.]+)\s*;',s_):  # an item registered for a line item (AddBulkDataItem("A", ..., item)): in the unit the file reads that line item in (if (LineItem == "A" || ...) unitId = QUnitID.X;)
        for li in re.findall(r'"(\w+)"',c):
            for x in re.findall(r'\(\s*"%s"\s*,[^;]*?,\s*(?:DataItem\.(\w+)|(\d+))\s*\)\s*;' % li,s_): lineunit[x[0] or num_item(x[1])]=unit(dict(re.findall(r'\bconst QUnitID (\w+) = ([^;]+);',s_)).get(u,u))
    for k in extra:
        if k.split('.')[0] in s_ and k.split('.')[-1] in s_: itemfiles[k].add(f)
ALL={'glob','offtech','ontech','offcost','oncost'}
for n in di:
    d=set()
    for f in itemfiles.get(n,()): d|=filedbs.get(f,set())
    if n in items and n in bynum: items[n]['byname']=(d & ALL)-items[n]['dbs']; items[n]['dbs']|=d & ALL  # also read by name where its file reads, there without a unit
    if n in items: continue
    items[n]={'dbs':(d & ALL) or ALL,'unit':lineunit.get(n),'kind':'value','rate':n in lineunit}
for n in items:  # flags read through a variable (DecommTypeValues.GetDefaultValue: GetItemAsBool(costItem)) hold false as the other flags
    if re.match(r'^Decom\w*(Scrap|Detail)',n): items[n]['kind']='bool'
for x in re.findall(r'\bitem = \(DataItem\)(\d+);',read(SRC+'/Questor/Onshore/CrossingConstruction.cs')):  # crossing intervals, read in the unit of the line's length (km)
    items[num_item(x)]['unit']=unit('QUnitID.Length_Kilometres')
s_=read(SRC+'/Questor/Onshore/CrossingConstruction.cs')
for m in pat.finditer(s_):  # terrain factor tables, given by the construction args' dictionaries keyed by terrain: a lookup a terrain
    a=args_at(s_,m.end())
    if not a or a[0]!='args.TerrainTableDataItem': continue
    ar=read(SRC+'/Questor/Onshore/%s.cs' % re.findall(r'(\w+TerrainFactorArgs) args = new',s_[:m.start()])[-1])
    d={k:dict(re.findall(r'\{TerrainType\.(\w+), (?:DataItem\.)?(\w+)\}',re.search(r'\b%ss = new[^;]*' % k,ar).group(0))) for k in ('TerrainTableDataItem','TerrainSizeEnum','TerrainFactorEnum')}
    for t_,it in d['TerrainTableDataItem'].items(): one_call(it,[it,a[1],d['TerrainSizeEnum'][t_]]+a[3:4]+[d['TerrainFactorEnum'][t_]]+a[5:],m.group(2),m,s_)
for c in ('LinePipeBuried','LinePipeSurface','LinePipeElevated'):  # civils rates, $ a km of the line's length (PipelineOnshoreSectionTerrain.CalculateCivilsCost): currency, so read as a rate per length and scaled by a strategy's exchange rate
    cid=enums['tblOnLPCivils'][c]; cn,typ,_=tables['tblOnLPCivils']['cols'][cid]; tables['tblOnLPCivils']['cols'][cid]=(cn,typ,unit('QUnitID.Length_Kilometres')); tables['tblOnLPCivils'].setdefault('cur',set()).add(cid)
tables['D_Power_generation_rate_per_l_power']['vals']={di['QuestorCostData.Cost.D_Power_generation_rate_per_l_costs']:'500000'}  # a wellpad's power generation cost (Wellpad.CalculatePowerGenerationCost): a plain 1 $ rounds away
tables['TabPLSteelGrades'].setdefault('cur',set()).update(c for c,(cn,typ,u) in tables['TabPLSteelGrades']['cols'].items() if cn.startswith('NameQuestor_ComponentMaterials'))  # the line pipe steels' prices a tonne (LinePipeUnitRate, a subsea flowline's materials): currency
for c in ('TableId_For_Cost_Chain','TableId_For_Cost_Wire_Inc_Swivel','TableId_For_Cost_Wire_Exc_Swivel'):  # mooring line rates, read in the unit the semisub hands MooringUnitRate: its mooring cost lines' (LengthMedium)
    cid=enums['TabMooringChainsMeta'][c]; cn,typ,_=tables['TabMooringChains']['cols'][cid]; tables['TabMooringChains']['cols'][cid]=(cn,typ,catdef['LengthMedium'])
for cid in (313361,314361):  # riser clamp and strake rates, read in the unit the pipeline's riser cost lines hand TerminationUnitRateCalculator (LengthMedium)
    cn,typ,_=tables['Cost_pivRiserDiameter']['cols'][cid]; tables['Cost_pivRiserDiameter']['cols'][cid]=(cn,typ,catdef['LengthMedium'])
tables['TabSENewBuildHullWeight']['vals']={5056121:(0,800000)}  # a new semi-sub's hull, 0.8 t a tonne of the load it supports (Semisub.CalculateCostQuantityMaterialStructure): a plain 1 t hull weighs 1 t under any topsides
tables['TabSENewBuildExtremeSeaExtraWeight']['vals']={5056141:(0,100000)}  # and its extreme sea design's extra weight, a tenth of its topsides' weight
tables['TabMooringChains']['vals']={124002:500,125002:150,127002:120,126002:25000}  # a floater's mooring chain and wire, $ a metre (with and without a swivel), and a termination, $ a piece (MooringUnitRate): a plain 1 $ is rounded away
cn,typ,_=tables['DownloadLinePipeSize']['cols'][5030169]  # the minimum wall thickness, read in the unit of the wall thickness checked (PipelineSizing.CheckMinimumWallThickness)
tables['DownloadLinePipeSize']['cols'][5030169]=(cn,typ,catdef['PipelineWalls'])
for t in tables.values():  # a column SQL reserves gets its id added (the strategy copy names the columns unquoted)
    t['cols']={cid:('%s_%d' % (cn,cid) if cn.upper()=='INDEX' else cn,typ,u) for cid,(cn,typ,u) in t['cols'].items()}
tables['QCol']['vals']={cid:'15000' for cid,(cn,typ,u) in tables['QCol']['cols'].items() if cn.endswith('UmbilicalUnitCost')}  # an umbilical tube's rate, $ a km (TubeMaterialCost.GetUmbilicalUnitRate, a subsea link's umbilical lines): a plain 1 $ is rounded away
tables['QCol']['vals'].update({cid:'50' for cid,(cn,typ,u) in tables['QCol']['cols'].items() if cn.endswith('RiserUnitCost')})  # a riser tube's rate, $ a m (TubeMaterialCost.GetRiserUnitRate, the subsea riser's tube lines): at a plain 1 $ a strategy's half rounds back to 1 $
tables['Cost_pivRiserDiameterSizeFactorTable']['vals']={307227:'250000',307257:'400000'}  # a hot tap's materials, $ a tie-in, ANSI 900 and high pressure ANSI 1500 (TerminationUnitRateCalculator.CalculatePipelineTieInUnitRate, a pipeline tie-in end's line): a plain 1 $ is rounded away
tables['Cost_pivRiserDiameterSizeFactorTable'].setdefault('cur',set()).update((307227,307257))  # both currency (the high pressure column is picked by a reassigned local)
tables['DataItem900090']['vals']={900096:'400000'}  # the heavy lift vessel's (SSCV) day rate at a lift's mass (DayRate.CalculateMassDependent: a topsides' and its jacket's installation spread): a plain 1 $ a day is rounded away
tables['DataItem900090'].setdefault('cur',set()).add(900096)  # currency, as the other vessels' day rates
tables['DataItem900120']['vals']={900126:'30000'}  # the cargo barge's day rate at a lift's mass (DayRate.CalculateMassDependent: a topsides' and its jacket's installation spread): a plain 1 $ a day is rounded away
tables['DataItem900120'].setdefault('cur',set()).add(900126)  # currency, as the other vessels' day rates
for n in items:  # the subsea manifold's and item's fabrication man-hours a tonne, read per tonne beside the labour rate a man-hour (SubseaManifold.CalculateStructureSectionUnitRate, SubseaItem.StructureUnitRate): hours, not currency
    if re.match(r'CostDatabase\w*FabricationRate$',n): items[n]['rate']=False
MANTIME={c for n,(c,u) in catdef.items() if n.startswith('ManTimePer')}
def q(v): return 'NULL' if v is None else "'"+str(v).replace("'","''")+"'"
def db_unit(e,db):  # an item's unit in one database: the unit of the read naming the fewest databases there, else its one unit
    return e.get('dbunit',{}).get(db,(0,None))[1] or e['unit']
# a topsides' equipment lines $ a tonne (Topside.Calculations, from its sub-components): the process utilities' systems (TopsideUtilities,
# TopCost_Factor_U...) and the drilling facilities' rigs (DrillingFacilities, ..._250T_put) 25,000 $ a tonne, the quarters' helideck steel
# supplied and fabricated 6,000 $ a tonne (the structural steel's 2,000 $ and 40 man-hours at 100 $): at plain 1s the equipment cost nothing
TOPEQUIP={n:(25000,'Mass_Tonnes') for n in items if n.startswith('TopCost_Factor_U') or n.endswith('_250T_put')}
TOPEQUIP['_Cost_Supply_Fabrication_Steel_Material_Weight']=(6000,'Mass_Tonnes')
# and its bulk materials (TopsideView.GetBulkUnitRate: steel, piping, electrical, instruments, others and their acid gas cases) 2,000 $ a tonne,
# as the structural steel: a plain 1 a kg, not marked currency, was converted as a weight, 0.001 $ a tonne
TOPEQUIP.update({n:(2000,'Mass_Tonnes') for n in items if re.match(r'(PrimarySteel|SecondarySteel|Piping|Electrical|Instruments|Other)Material(AcidGasCase)?$',n)})
VALUES.update(TOPEQUIP)
RATEITEMS|=set(TOPEQUIP)  # currency
def main_table(tn,db,currency):
    # the database editor (054 QDBFile) lists and edits the rows by centre, description, type and edit trail
    out=['CREATE TABLE %s (DataID INT PRIMARY KEY, enumName TEXT, DataValue DOUBLE, UnitTypeID INT, UnitID INT, DataPointer TEXT, IsCurrency BIT, CostCentreID INT, ComponentCentreID INT, DataTextReminder TEXT, DataTypeID INT, ShowToUser BIT, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);' % tn]
    rows=[]; done=set()
    for n,e in sorted(items.items(),key=lambda x:(di[x[0]],len(x[0]))):
        if db not in e['dbs'] or di[n] in done: continue
        done.add(di[n])
        c,u=db_unit(e,db) or (0,0)
        tb=e['kind']=='table' and db in e.get('tdbs',ALL)
        val='NULL' if tb else '0' if e['kind']=='bool' else '1'
        cur=currency and not tb and c not in MANTIME and (e.get('rate') or n in RATEITEMS or db=='oncost' and ONRATES(n))  # a cost rate (not man-hours a quantity): a strategy's exchange rate scales it (040 ContractingStrategy)
        rows.append('(%d, %s, %s, %d, %d, %s, %d, 0, 0, %s, 0, -1, 0, NULL, NULL, NULL)' % (di[n],q(n),val,c,u,q(e.get('table') if tb else None),-1 if cur else 0,q(n)))
    out.append('INSERT INTO %s VALUES\n%s;' % (tn,',\n'.join(rows)))
    out+=['UPDATE %s SET UnitTypeID = 0, UnitID = 0 WHERE DataID = %d;' % (tn,di[n]) for n,e in sorted(items.items()) if db in e.get('byname',())]
    out+=['UPDATE %s SET DataValue = %s, UnitTypeID = %d, UnitID = %d WHERE enumName = %s;' % ((tn,v)+unit('QUnitID.'+u)+(q(n),)) for n,(v,u) in VALUES.items() if db in items.get(n,{}).get('dbs',())]
    out+=['UPDATE %s SET DataValue = %s WHERE DataID = %d;' % (tn,v,i) for i,v in sorted(VALUESBYNUMBER.get(db,{}).items())]
    out+=['UPDATE %s SET DataValue = 10000 WHERE enumName = %s;' % (tn,q(n)) for n,e in sorted(items.items()) if db=='oncost' and db in e['dbs'] and ONRATES(n) and (db_unit(e,db) or (0,))[0]==13000]
    # a new procurement strategy copies its regions' cost data by cost centre, these columns (040 ContractingStrategy.BuildSqlToUpdateCurrencyValueInMainTable);
    # every item stands in the equipment centre (CostCentresOffshore 3, CostCentresOnshore 202)
    if currency: out+=['UPDATE %s SET CostCentreID = %d;' % (tn,3 if db=='offcost' else 202)]+['ALTER TABLE %s ADD COLUMN %s;' % (tn,c) for c in ('DataTextReminder TEXT','ComponentCentreID INT DEFAULT 0','UserEdited BIT DEFAULT 0','UserEditName TEXT','UserEditTime DATETIME','DataTypeID INT DEFAULT 0','VersionIn INT DEFAULT 0','VersionOut INT DEFAULT 0','OriginalValue DOUBLE','UserEditComment TEXT','ShowToUser BIT DEFAULT -1','AllowZero BIT DEFAULT -1','AllowNull BIT DEFAULT 0','WorldwideSourcing BIT DEFAULT 0') if ' %s ' % c.split()[0] not in out[0]]
    for tname,t in sorted(tables.items()):
        if db not in items[t['item']]['dbs'] or db not in items[t['item']].get('tdbs',ALL) or not t['cols']: continue
        cols=sorted(t['cols'].items()); seen=collections.Counter(cn.lower() for cid,(cn,typ,u) in cols)
        cols=[(cid,(cn if seen[cn.lower()]==1 else '%s_%d' % (cn,cid),typ,u)) for cid,(cn,typ,u) in cols]  # one name per column (names ignore case)
        # a meta row a column, in the table's column order (the editor reads column i by meta row i); LookUpRowID describes the rows (type 1000),
        # id 0 unless a column takes 0 (the user defined components' schedule link tables), as the reader takes a column id's first meta row;
        out.append('CREATE TABLE %sMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);' % tname)
        # a column matched to read the key of a listed row (Turbine.SelectModel: the model id by power) is looked up next bigger (2), so the id read is a row's; the others interpolate (3)
        lk=lambda cid:2 if any((cid,k) in t.get('reads',()) for k in t.get('keys',())) else 3
        out.append('INSERT INTO %sMeta VALUES\n%s;' % (tname,',\n'.join(["(%d, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0)" % (-1 if 0 in t['cols'] else 0)]+['(%d, %s, %s, %d, %d, %d, %d, %s, 0, -1, -1)' % (cid,q(cn),q(cn),(u or (0,0))[0],(u or (0,0))[1],lk(cid),-1 if currency and (cid in t.get('cur',()) or cid in t.get('curin',()) and re.search(r'cost|rate|price',cn,re.I) or cid in t.get('costrd',()) and re.search(r'cost|price(?!ing)',cn,re.I) and 'Factor' not in tname) and (u or (0,))[0] not in MANTIME and not re.search(r'Markup|Factor|Percent',cn) else 0,q(cn)) for cid,(cn,typ,u) in cols])))
        out.append('CREATE TABLE %s (LookUpRowID INT, %s, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);' % (tname,', '.join('[%s] %s' % (cn,typ) for cid,(cn,typ,u) in cols)))
        def v(typ,row): return "'row%d'" % row if typ=='TEXT' else str(row % 2) if typ=='BIT' else ('0' if row==1 else '1000000') if cid in t.get('match',()) else str((lambda x:x[row-1] if isinstance(x,tuple) else x)(t.get('vals',{}).get(cid,RATES.get(tname,'1'))))  # (a value a row: at the match column's 0 and 1,000,000)
        rows=['(%d, %s, 0, NULL, NULL, NULL)' % (i,', '.join(q(v) if isinstance(v,str) else str(v) for v in r)) for i,r in enumerate(FIXED.get(tname,[]),1)]
        for row in () if rows else (1,2):
            vals=[]
            for cid,(cn,typ,u) in cols: vals.append(v(typ,row))
            rows.append('(%d, %s, 0, NULL, NULL, NULL)' % (row,', '.join(vals)))
        out.append('INSERT INTO %s VALUES\n%s;' % (tname,',\n'.join(rows)))
    # and the edit columns of the lookup tables it names (GenerateInsertSqlForLookupTables)
    if currency: out+=['ALTER TABLE %s ADD COLUMN %s;' % (x.split()[2],c) for x in list(out) if '(LookUpRowID INT' in x for c in ('UserEdited BIT DEFAULT 0','UserEditName TEXT','UserEditTime DATETIME') if ' %s ' % c.split()[0] not in x]
    return out
stamp="'2024-01-01 00:00:00'"
def overall(cost,name='Technical data'):  # a shipped technical database is a template named after its region (the name the country's default gives)
    if cost:
        return ["CREATE TABLE Overall (ContractingStrategyName TEXT, CurrencyName TEXT, CurrencySymbol TEXT, CurrencyConversion DOUBLE, CreatedTime DATETIME, CreatedBy TEXT, LastModified DATETIME, LastModifiedBy TEXT, [GUID] TEXT, VersionMajor SMALLINT, VersionMinor SMALLINT, VersionRevision SMALLINT, IsTemplate BIT, RegionID INT);",
                "INSERT INTO Overall VALUES ('%s', 'US Dollar', 'USD', 1, %s, 'Questor', %s, 'Questor', '{00000000-0000-0000-0000-000000000001}', 8, 0, 0, -1, 1);" % (cost,stamp,stamp),
                "CREATE TABLE OverallCostCentres (CostCentreID INT, FromCSName TEXT, FromCSFile TEXT, FromCSGUID TEXT, TemplateFile TEXT, TemplateName TEXT, ExchangeRate DOUBLE, CurrencyAbbr TEXT, FromCSRegionID INT);"]
    return ["CREATE TABLE Overall (ContractingStrategyName TEXT, CreatedTime DATETIME, CreatedBy TEXT, LastModified DATETIME, LastModifiedBy TEXT, [GUID] TEXT, VersionMajor SMALLINT, VersionMinor SMALLINT, VersionRevision SMALLINT, IsTemplate BIT);",
            "INSERT INTO Overall VALUES (%s, %s, 'Questor', %s, 'Questor', '{00000000-0000-0000-0000-000000000002}', 8, 0, 0, -1);" % (q(name),stamp,stamp)]
head='-- %s: %s, in plain SQL text,\n-- written by make_sql.py from the program\'s callers (each data item and table it looks up\n-- has a row with a plain value). The OleDb stand-in (stubs/OleDb) builds the SQLite database from\n-- this text the first time the program opens the file.\n'
files={
 'TechGlobal':('glob','TechnicalData',None,'global technical database'),
 'OffTechNorthSea':('offtech','TechnicalData',None,'offshore technical database of region North Sea'),
 'OnTechNorthAmerica':('ontech','TechnicalData',None,'onshore technical database of region North America'),
 'OffCostNorthSea':('offcost','CostData','North Sea','offshore cost database of region North Sea'),
 'OnCostNorthAmerica':('oncost','CostData','North America','onshore cost database of region North America'),
}
os.makedirs(OUT,exist_ok=True)
for fn,(db,tn,cost,desc) in files.items():
    parts=[head % (fn+'.sql',desc)]+main_table(tn,db,cost is not None)+overall(cost,*[r for d,r in (('offtech','North Sea'),('ontech','North America')) if d==db])
    open(OUT+'/'+fn+'.sql','w').write('\n'.join(parts)+'\n')

