#!/usr/bin/env python3
"""Writes the two data files that ship beside the program (run once after a change; the results
are committed):
- template.db: the empty project database that CreateProject copies; its schema is the program's
  own CreateSchema scripts CreateProjectAndUrlTables and CreateResultsTable from Properties/Resources.resx.
- Language.lng: the report template (table Language, row Index1 = 0) and the URL category names
  (table Tooltips, ID -> Content)."""
import os, sqlite3, xml.etree.ElementTree as ET

here = os.path.dirname(os.path.abspath(__file__))
resx = os.path.join(here, '..', 'src', 'WebsiteOptimizationWizard', 'Properties', 'Resources.resx')
res = {d.get('name'): d.find('value').text for d in ET.parse(resx).getroot().iter('data')}

TEMPLATE = """<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>Website Optimization Wizard</title>
<style>body { font-family: Arial, sans-serif; font-size: 10pt; } td { padding: 2px 6px; }</style>
</head>
<body>
<div>Titel doppelt</div>
<div>Titel fehlt</div>
<div>Beschreibung doppelt</div>
<div>Beschreibung fehlt</div>
<div>Canonical doppelt</div>
<div>H1 doppelt</div>
<div>H1 fehlt</div>
<div>Ladezeit zu lang</div>
<div>Doppelter Inhalt (mittel)</div>
<div>Doppelter Inhalt (kritisch)</div>
</body>
</html>"""

CATEGORIES = [(1, 'Home page'), (2, 'Category page'), (3, 'Product page'), (4, 'Article'),
              (5, 'Landing page'), (6, 'Contact page'), (7, 'Other page')]


def fresh(name):
    path = os.path.join(here, name)
    if os.path.exists(path):
        os.remove(path)
    con = sqlite3.connect(path)
    con.execute('PRAGMA page_size = 1024')
    return con


with fresh('template.db') as con:
    con.executescript(res['CreateProjectAndUrlTables'])
    con.executescript(res['CreateResultsTable'])

with fresh('Language.lng') as con:
    con.execute('CREATE TABLE Language (Index1 INTEGER NOT NULL, Index2 TEXT NOT NULL)')
    con.execute('CREATE TABLE Tooltips (ID INTEGER PRIMARY KEY, Content TEXT NOT NULL)')
    con.execute('INSERT INTO Language (Index1, Index2) VALUES (?, ?)', (0, TEMPLATE))
    con.executemany('INSERT INTO Tooltips (ID, Content) VALUES (?, ?)', CATEGORIES)
