# Writes the technical and cost data files of this folder (plain SQL text) from the project's callers:
# every data item and table id that the code looks up gets a row with a plain value, in the databases
# whose readers look it up, in the unit the callers ask for (the unit ids and categories come from the
# core unit files). QUESTOR8ProjectDefaults.sql is written by hand. Run again with python3 when the
# callers, the ids or the core units change.
import re,glob,collections,os,xml.etree.ElementTree as ET
SRC=os.path.normpath(os.path.join(os.path.dirname(os.path.abspath(__file__)),'../..'))
OUT=SRC+'/040_RalnoTo/data'
def read(f): return open(f,encoding='utf-8',errors='replace').read()
# DataItem numbers
di={m.group(1):int(m.group(2)) for m in re.finditer(r'^\s+([A-Za-z_]\w*) = (\d+),',read(SRC+'/040_RalnoTo/src/Questor/DataAccess/DataItem.cs'),re.M)}
# enum members of part 040 (column ids)
enums={}
for f in glob.glob(SRC+'/040_RalnoTo/src/Questor/DataAccess/*.cs'):
    s=read(f)
    for m in re.finditer(r'public enum (\w+)\s*\{(.*?)\}',s,re.S):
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
for idfile in sorted(os.path.basename(f) for f in glob.glob(SRC+'/040_RalnoTo/src/Questor/DataAccess/*Ids.cs')):
    stack=[]
    for line in read(SRC+'/040_RalnoTo/src/Questor/DataAccess/'+idfile).splitlines():
        ind=len(line)-len(line.lstrip())
        m=re.match(r'\s*public (?:static class|enum) (\w+)',line)
        if m:
            stack=[x for x in stack if x[0]<ind]+[(ind,m.group(1))]; continue
        path='.'.join(n for i,n in stack if i<ind)
        m=re.match(r'\s*public const (?:RalnoTo\.Questor\.DataAccess\.)?DataItem (\w+) = (?:\(DataItem\)(\d+)|RalnoTo\.Questor\.DataAccess\.DataItem\.(\w+));',line)
        if m: extra[path+'.'+m.group(1)]=int(m.group(2)) if m.group(2) else di[m.group(3)]; continue
        m=re.match(r'\s*(\w+) = (\d+),$',line)
        if m and len(stack)>1: extra[path+'.'+m.group(1)]=int(m.group(2))
for f in glob.glob(SRC+'/0*/src/**/*.cs',recursive=True):
    for m in re.finditer(r'\(DataItem\)\s*(\w+)\.(\w+)\b(?!\.)',read(f)):
        if m.group(1) in enums and m.group(2) in enums[m.group(1)]: extra[m.group(1)+'.'+m.group(2)]=enums[m.group(1)][m.group(2)]
di.update(extra)
# core units: QUnitID name -> number, unit number -> category
qs=read(SRC+'/034_RalnoToQuestor/src/Core/QUnitID.cs')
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
for c in ET.parse(SRC+'/034_RalnoToQuestor/src/Core/UnitsOfMeasure/EmbeddedUnitData/Master.qum.xml').getroot().iter('QUnitCategory'):
    for u in c.findtext('AllowedUnits').split(','): cat.setdefault(int(u),int(c.get('QID')))
# values named in the components' QProperties definitions: name -> unit category
qvcat={}
for f in glob.glob(SRC+'/0*/src/**/*.QProperties.xml',recursive=True):
    for q in ET.parse(f).getroot().iter('QValue'):
        if q.get('QUnitCategory'): qvcat.setdefault(q.get('Name'),int(q.get('QUnitCategory')))
firstunit={int(c.get('QID')):int(c.findtext('AllowedUnits').split(',')[0]) for c in ET.parse(SRC+'/034_RalnoToQuestor/src/Core/UnitsOfMeasure/EmbeddedUnitData/Master.qum.xml').getroot().iter('QUnitCategory')}
def unit(expr):
    m=re.match(r'^\(?\s*(?:\(QUnitID\)\s*)?(?:\w+\.)*QUnitID\.(\w+)\s*\)?$',expr.strip())
    if m and m.group(1) in qu and qu[m.group(1)] in cat: return (cat[qu[m.group(1)]],qu[m.group(1)])
    m=re.match(r'^[\w\.]+\[\s*"(\w+)"\s*\]$',expr.strip())  # read into a value: the unit category its definition gives
    if m and qvcat.get(m.group(1)) in firstunit: return (qvcat[m.group(1)],firstunit[qvcat[m.group(1)]])
    return None
# call sites
calls='GetItem|GetItemAsBool|IsDataItemPresent|GetItemFromTable|GetItemTextFromTable|GetItemAsBooleanFromTable|GetMaxFromTable|GetMinFromTable|GetDictionaryList'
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
    args.append(cur.strip()); return [re.sub(r'\s+',' ',a) for a in args]
def item_of(a):
    x=re.sub(r'^\(DataItem\)\s*','',a)
    if x in extra: return x
    m=re.match(r'^(?:\(DataItem\)\s*)?(?:[\w\.]*\.)?DataItem\.(\w+)$',a)
    return m.group(1) if m and m.group(1) in di else None
def col(a):
    m=re.match(r'^(?:\(int\)\s*)?(?:[\w]+\.)*?(\w+)\.(\w+)$',a)
    if m and m.group(1) in enums and m.group(2) in enums[m.group(1)]: return (m.group(1),m.group(2),enums[m.group(1)][m.group(2)])
    return None
# tables whose rows are matched by names the code gives: the rows, in column id order
FIXED={'TsActivityFields':[  # Activity.DistributionString: rule, cost shares and time shares (%) of the three periods
 ('UNI',33,33,34,33,33,34),('TRI',22,56,22,33,33,34),('User',33,33,34,33,33,34)]}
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
def one_call(it,a,name,m):
        if not it: return
        e=items.setdefault(it,{'dbs':set(),'unit':None,'kind':'value'})
        e['dbs']|=dbs_of(m.group(1))
        if name in ('GetItem','IsDataItemPresent') and len(a)>1 and e['unit'] is None: e['unit']=unit(a[1])
        if name=='GetItemAsBool': e['kind']='bool'
        if name in ('GetItem','GetItemAsBool','IsDataItemPresent'): return
        # table lookups
        e['kind']='table'
        cols=[(i,col(x)) for i,x in enumerate(a[1:],1) if col(x)]
        if not cols: return
        tname=cols[0][1][0]
        tname=it if tname=='DataItem' else re.sub(r'Meta$','',tname)
        t=tables.setdefault(tname,{'item':it,'cols':{}})
        e['table']=tname
        def setcol(c,typ,u):
            old=t['cols'].get(c[2])
            if old is None or (old[2] is None and u): t['cols'][c[2]]=(c[1],typ if old is None else old[1],u)
        if name in ('GetMaxFromTable','GetMinFromTable','GetDictionaryList'):
            for i,c in cols: setcol(c[1:] and c,'DOUBLE' if name!='GetDictionaryList' else 'TEXT',unit(a[-1]) if name!='GetDictionaryList' else None)
            return
        strmatch=a[1].startswith('"') or name in ('GetItemTextFromTable','GetItemAsBooleanFromTable') or tname in FIXED
        # positions: (item, value, match, [srcUnit], return, [retUnit])
        mc=col(a[2]) if len(a)>2 else None
        rest=a[3:]
        su=None; ru=None
        if len(rest)>=3: su=unit(rest[0]); rc=col(rest[1]); ru=unit(rest[2])
        elif len(rest)==2: rc=col(rest[0]); ru=unit(rest[1]) if not col(rest[1]) else None
        else: rc=col(rest[0]) if rest else None
        if mc: setcol(mc,'TEXT' if strmatch else 'DOUBLE',su)
        if rc: setcol(rc,'TEXT' if name=='GetItemTextFromTable' else 'BIT' if name=='GetItemAsBooleanFromTable' else 'DOUBLE',ru)
        elif mc and rest and mc[0]!='DataItem':  # a return column chosen at run time: any member of the match column's enum
            for cn,cid in enums[mc[0]].items():
                if cid!=mc[2]: setcol((mc[0],cn,cid),'DOUBLE',ru)
        if mc: t.setdefault('match',set()).add(mc[2])
for f in glob.glob(SRC+'/0*/src/**/*.cs',recursive=True):
    if '/040_' in f: continue
    s=read(f)
    for m in pat.finditer(s):
        a=args_at(s,m.end()); name=m.group(2)
        its=[item_of(a[0])] if a else []
        if a and not its[0] and re.match(r'^\w+$',a[0]):  # a variable: the data items the file assigns to it
            its=[x for x in re.findall(r'\b%s\s*=\s*DataItem\.(\w+)\s*;' % a[0],s) if x in di]
        for it in its:
            if it: one_call(it,a,name,m)
# items not passed straight to a lookup: the databases that their files read
filedbs=collections.defaultdict(set); itemfiles=collections.defaultdict(set)
for f in glob.glob(SRC+'/0*/src/**/*.cs',recursive=True):
    if '/040_' in f: continue
    s_=read(f)
    for m in pat.finditer(s_): filedbs[f]|=dbs_of(m.group(1))
    for m in re.finditer(r'\bDataItem\.(\w+)',s_): itemfiles[m.group(1)].add(f)
    for k in extra:
        if k.split('.')[0] in s_ and k.split('.')[-1] in s_: itemfiles[k].add(f)
ALL={'glob','offtech','ontech','offcost','oncost'}
for n in di:
    if n in items: continue
    d=set()
    for f in itemfiles.get(n,()): d|=filedbs.get(f,set())
    items[n]={'dbs':(d & ALL) or ALL,'unit':None,'kind':'value'}
def q(v): return 'NULL' if v is None else "'"+str(v).replace("'","''")+"'"
def main_table(tn,db,currency):
    out=['CREATE TABLE %s (DataID INT PRIMARY KEY, enumName TEXT, DataValue DOUBLE, UnitTypeID INT, UnitID INT, DataPointer TEXT, IsCurrency BIT%s);' % (tn,', CostCentreID INT' if currency else '')]
    rows=[]; done=set()
    for n,e in sorted(items.items(),key=lambda x:(di[x[0]],len(x[0]))):
        if db not in e['dbs'] or di[n] in done: continue
        done.add(di[n])
        c,u=e['unit'] or (0,0)
        val='NULL' if e['kind']=='table' else '0' if e['kind']=='bool' else '1'
        rows.append('(%d, %s, %s, %d, %d, %s, 0%s)' % (di[n],q(n),val,c,u,q(e.get('table')),', 0' if currency else ''))
    out.append('INSERT INTO %s VALUES\n%s;' % (tn,',\n'.join(rows)))
    for tname,t in sorted(tables.items()):
        if db not in items[t['item']]['dbs'] or not t['cols']: continue
        cols=sorted(t['cols'].items())
        out.append('CREATE TABLE %sMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);' % tname)
        out.append('INSERT INTO %sMeta VALUES\n%s;' % (tname,',\n'.join('(%d, %s, %s, %d, %d, 3, 0)' % (cid,q(cn),q(cn),(u or (0,0))[0],(u or (0,0))[1]) for cid,(cn,typ,u) in cols)))
        out.append('CREATE TABLE %s (LookUpRowID INT, %s);' % (tname,', '.join('[%s] %s' % (cn,typ) for cid,(cn,typ,u) in cols)))
        def v(typ,row): return "'row%d'" % row if typ=='TEXT' else str(row % 2) if typ=='BIT' else ('0' if row==1 else '1000000') if cid in t.get('match',()) else '1'
        rows=['(%d, %s)' % (i,', '.join(q(v) if isinstance(v,str) else str(v) for v in r)) for i,r in enumerate(FIXED.get(tname,[]),1)]
        for row in () if rows else (1,2):
            vals=[]
            for cid,(cn,typ,u) in cols: vals.append(v(typ,row))
            rows.append('(%d, %s)' % (row,', '.join(vals)))
        out.append('INSERT INTO %s VALUES\n%s;' % (tname,',\n'.join(rows)))
    return out
stamp="'2024-01-01 00:00:00'"
def overall(cost):
    if cost:
        return ["CREATE TABLE Overall (ContractingStrategyName TEXT, CurrencyName TEXT, CurrencySymbol TEXT, CurrencyConversion DOUBLE, CreatedTime DATETIME, CreatedBy TEXT, LastModified DATETIME, LastModifiedBy TEXT, [GUID] TEXT, VersionMajor SMALLINT, VersionMinor SMALLINT, VersionRevision SMALLINT, IsTemplate BIT, RegionID INT);",
                "INSERT INTO Overall VALUES ('%s', 'US Dollar', 'USD', 1, %s, 'Questor', %s, 'Questor', '{00000000-0000-0000-0000-000000000001}', 8, 0, 0, -1, 1);" % (cost,stamp,stamp),
                "CREATE TABLE OverallCostCentres (CostCentreID INT, FromCSName TEXT, FromCSFile TEXT, FromCSGUID TEXT, TemplateFile TEXT, TemplateName TEXT, ExchangeRate DOUBLE, CurrencyAbbr TEXT, FromCSRegionID INT);"]
    return ["CREATE TABLE Overall (ContractingStrategyName TEXT, CreatedTime DATETIME, CreatedBy TEXT, LastModified DATETIME, LastModifiedBy TEXT, [GUID] TEXT, VersionMajor SMALLINT, VersionMinor SMALLINT, VersionRevision SMALLINT, IsTemplate BIT);",
            "INSERT INTO Overall VALUES ('Technical data', %s, 'Questor', %s, 'Questor', '{00000000-0000-0000-0000-000000000002}', 8, 0, 0, 0);" % (stamp,stamp)]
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
    parts=[head % (fn+'.sql',desc)]+main_table(tn,db,cost is not None)+overall(cost)
    open(OUT+'/'+fn+'.sql','w').write('\n'.join(parts)+'\n')

