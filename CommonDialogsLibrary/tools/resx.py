"""Writes a plain .resx file (strings only, or with file references) from a dict."""
from xml.sax.saxutils import escape

HEADER = '''<?xml version="1.0" encoding="utf-8"?>
<root>
  <resheader name="resmimetype"><value>text/microsoft-resx</value></resheader>
  <resheader name="version"><value>2.0</value></resheader>
  <resheader name="reader"><value>System.Resources.ResXResourceReader, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>
  <resheader name="writer"><value>System.Resources.ResXResourceWriter, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>
  <assembly alias="System.Drawing" name="System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" />
  <assembly alias="System.Windows.Forms" name="System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" />
'''

def write(path, entries):
    """entries: list of (name, value, type or None)."""
    out = [HEADER]
    for name, value, typ in entries:
        t = ' type="%s"' % typ if typ else ''
        out.append('  <data name="%s"%s xml:space="preserve"><value>%s</value></data>\n' % (escape(name, {'"': '&quot;'}), t, escape(value)))
    out.append('</root>\n')
    with open(path, 'w', encoding='utf-8') as f:
        f.write(''.join(out))
