"""Writes each form's .resx from its designer code.

For every ComponentResourceManager(typeof(X)) in src/, it reads which names the designer code asks for
(ApplyResources(control, "name"), resources.GetString/GetObject("key")) and writes the plainest working
layout: each control placed, sized and captioned inside its parent, labels beside the editor they name,
buttons in a row at the bottom, grid columns captioned and shown. A control's text is the one overrides.py
gives it, else the one the dialog's own code gives it, else its name's words. Lists (combo items, look-up
columns, radio items) come from overrides.py where the code needs given values, else from the strings the code
compares them with or fills them with; a list that the code fills itself has no other items.
Run: python3 tools/formresx.py
"""
import os
import re
import sys

sys.path.insert(0, os.path.dirname(__file__))
from resx import write  # noqa: E402
from overrides import OVERRIDES, FORM_TEXT, MATES  # noqa: E402

SRC = os.path.normpath(os.path.join(os.path.dirname(__file__), '..', 'src'))
DX = 'DevExpress.Stub'
T_POINT = 'System.Drawing.Point, System.Drawing'
T_SIZE = 'System.Drawing.Size, System.Drawing'
T_INT = 'System.Int32, mscorlib'
T_BOOL = 'System.Boolean, mscorlib'
T_CHAR = 'System.Char, mscorlib'
T_COLOR = 'System.Drawing.Color, System.Drawing'

CAST_TYPES = {
    'int': T_INT, 'bool': T_BOOL, 'char': T_CHAR,
    'System.Drawing.Color': T_COLOR,
    'DevExpress.XtraEditors.Controls.ButtonPredefines': 'DevExpress.XtraEditors.Controls.ButtonPredefines, ' + DX,
    'DevExpress.Utils.HorzAlignment': 'DevExpress.Utils.HorzAlignment, ' + DX,
    'DevExpress.Utils.FormatType': 'DevExpress.Utils.FormatType, ' + DX,
    'DevExpress.XtraEditors.Mask.MaskType': 'DevExpress.XtraEditors.Mask.MaskType, ' + DX,
    'DevExpress.XtraEditors.ImageLocation': 'DevExpress.XtraEditors.ImageLocation, ' + DX,
    'DevExpress.Utils.ToolTipAnchor': 'DevExpress.Utils.ToolTipAnchor, ' + DX,
}
ENUM_DEFAULT = {
    'DevExpress.Utils.HorzAlignment': 'Default',
    'DevExpress.Utils.FormatType': 'None',
    'DevExpress.XtraEditors.Mask.MaskType': 'None',
    'DevExpress.XtraEditors.ImageLocation': 'MiddleCenter',
    'DevExpress.Utils.ToolTipAnchor': 'Default',
}

LABELS = ('Label', 'LabelControl')
EDITORS = ('TextEdit', 'ComboBoxEdit', 'LookUpEdit', 'DateEdit', 'TextBox', 'PopupContainerEdit', 'ButtonEdit',
           'ImageComboBoxEdit', 'CheckedComboBoxEdit', 'ComboBox', 'SpinEdit', 'ColorEdit', 'NumericUpDown')
CHECKS = ('CheckEdit', 'CheckBox', 'RadioButton')
BUTTONS = ('SimpleButton', 'Button')
LISTS = ('MemoEdit', 'ListBoxControl', 'CheckedListBoxControl', 'CheckedListBox', 'ListBox', 'ListView', 'TreeView',
         'RichTextBox')
GRIDS = ('GridControl', 'VGridControl', 'DataGridView')
LISTBOXES = ('ListBox', 'ListBoxControl', 'CheckedListBox', 'CheckedListBoxControl')
CONTAINERS = ('GroupBox', 'Panel', 'GroupControl', 'TabPage', 'PopupContainerControl', 'PanelControl', 'XtraTabPage',
              'FlowLayoutPanel', 'SplitContainer', 'UserControl')
TABS = ('TabControl', 'XtraTabControl')
CONTROLS = LABELS + EDITORS + CHECKS + BUTTONS + LISTS + GRIDS + CONTAINERS + TABS + ('RadioGroup', 'PictureBox', 'ProgressBar')

PREFIXES = ['simplebutton', 'button', 'btn', 'labelcontrol', 'label', 'lbl', 'checkedit', 'checkbox', 'check', 'chk',
            'comboboxedit', 'combobox', 'combo', 'cbo', 'cmb', 'textedit', 'textbox', 'text', 'txt', 'lookupedit',
            'lookup', 'dateedit', 'date', 'memoedit', 'memo', 'groupbox', 'groupcontrol', 'group', 'grp', 'panel',
            'radiogroup', 'radio', 'gridcontrol', 'gridview', 'grid', 'gridcol', 'tabpage', 'tab', 'listbox', 'list',
            'picturebox', 'pic', 'popupcontaineredit', 'popup', 'col', 'grid col', 'repository item', 'grpbox', 'gpbox',
            'toolstripmenuitem', 'menuitem', 'menu', 'editorrow']


def short(t):
    return t.split('.')[-1]


def words(name):
    """Caption from a control name: type prefix and ids dropped, camel case and underscores split."""
    n = re.sub(r'^(this\.)', '', name)
    parts = [p for p in re.split(r'_+', n) if p]
    low = [p.lower() for p in parts]
    if len(parts) > 1 and low[0] in PREFIXES:
        parts = parts[1:]
    elif parts:
        first = parts[0]
        for pre in sorted(PREFIXES, key=len, reverse=True):
            if first.lower().startswith(pre) and len(first) > len(pre) and (first[len(pre)].isupper() or first[len(pre)].isdigit()):
                parts[0] = first[len(pre):]
                break
    text = ' '.join(re.sub(r'(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])', ' ', p) for p in parts)
    text = re.sub(r'\s+\d+$', '', text).strip()
    text = re.sub(r'(?<=[A-Za-z])(?=\d)', ' ', text)
    return text or name


def text_width(text):
    """Rough width in pixels of a text in the dialogs' 8.25 pt font."""
    return int(sum(7.4 if ch.isupper() or ch in 'mw' else 6.0 for ch in text))


def norm(name):
    """Name without its type prefix, lower case, for pairing a label with its editor."""
    return re.sub(r'[^a-z0-9]', '', words(name).lower())


class Form:
    def __init__(self, path, cls, ns):
        self.path, self.cls, self.ns = path, cls, ns
        self.types = {}
        self.children = {'$this': []}
        self.apply = []          # names passed to ApplyResources, in order
        self.keys = []           # (key, cast, context) of GetObject/GetString
        self.fieldnames = {}
        self.columns = {}        # view -> [columns]
        self.code = ''


def read_classes():
    """All source text, by class name (partial classes joined)."""
    by_class = {}
    for root, _, files in os.walk(SRC):
        for f in files:
            if f.endswith('.cs'):
                p = os.path.join(root, f)
                s = open(p, encoding='utf-8-sig', errors='replace').read()
                for m in re.finditer(r'\bclass\s+(\w+)', s):
                    by_class.setdefault(m.group(1), []).append(s)
    return {k: '\n'.join(v) for k, v in by_class.items()}


def parse(path, text):
    forms = []
    ns = re.search(r'namespace\s+([\w.]+)', text).group(1)
    for m in re.finditer(r'ComponentResourceManager\s*\(\s*typeof\s*\(\s*([\w.]+)\s*\)\s*\)', text):
        cls = m.group(1).split('.')[-1]
        # the body of InitializeComponent that holds this manager
        start = m.start()
        end = text.find('\n        }', start)
        m2 = re.search(r'\n\s*(private|public|protected|internal)[^\n]*\(', text[m.end():])
        end = m.end() + m2.start() if m2 else len(text)
        body = text[start:end]
        f = Form(path, cls, ns)
        f.body = body
        for a in re.finditer(r'(?:this\.)?(\w+)\s*=\s*new\s+([\w.]+)\s*\(', body):
            f.types.setdefault(a.group(1), a.group(2))
        for a in re.finditer(r'(?:this\.)?(\w+)\.FieldName\s*=\s*"([^"]*)"', body):
            f.fieldnames[a.group(1)] = a.group(2)
        for a in re.finditer(r'(?:this\.)?(\w+)\.Controls\.Add\(\s*(?:this\.)?(\w+)\s*\)', body):
            f.children.setdefault(a.group(1), []).append(a.group(2))
        for a in re.finditer(r'(?<![\w.])(?:this\.)?Controls\.Add\(\s*(?:this\.)?(\w+)\s*\)', body):
            f.children['$this'].append(a.group(1))
        for a in re.finditer(r'(?:this\.)?(\w+)?\.?Controls\.AddRange\(\s*new\s+[\w.]+\[\]\s*\{([^}]*)\}', body):
            parent = a.group(1) or '$this'
            for c in re.findall(r'this\.(\w+)', a.group(2)):
                f.children.setdefault(parent, []).append(c)
        for a in re.finditer(r'(?:this\.)?(\w+)\.Columns\.AddRange\(\s*new\s+[\w.]+GridColumn\[\]\s*\{([^}]*)\}', body):
            f.columns[a.group(1)] = re.findall(r'this\.(\w+)|(\w+)', a.group(2))
            f.columns[a.group(1)] = [x or y for x, y in f.columns[a.group(1)]]
        for a in re.finditer(r'ApplyResources\(\s*(?:this\.)?(\w+|this)\s*,\s*"([^"]+)"\s*\)', body):
            f.apply.append((a.group(1), a.group(2)))
        for a in re.finditer(r'(\(\(?\s*([\w.]+)\s*\)\s*\(?\s*)?resources\.(GetObject|GetString)\(\s*"([^"]+)"\s*\)', body):
            cast = a.group(2) if a.group(1) else None
            ctx = body[max(0, a.start() - 200):a.start()]
            f.keys.append((a.group(4), cast, a.group(3), ctx))
        forms.append(f)
    return forms


def kind(t):
    s = short(t or '')
    for group, name in ((LABELS, 'label'), (EDITORS, 'editor'), (CHECKS, 'check'), (BUTTONS, 'button'),
                        (LISTS, 'list'), (GRIDS, 'grid'), (CONTAINERS, 'container'), (TABS, 'tabs')):
        if s in group:
            return name
    if s == 'RadioGroup':
        return 'radio'
    if s in ('PictureBox',):
        return 'picture'
    if s == 'ProgressBar':
        return 'editor'
    return None


class Layout:
    """Plain flow layout: one row a control, a label beside the editor of the same name, buttons at the bottom."""

    def __init__(self, form):
        self.f = form
        self.loc = {}
        self.size = {}
        self.tab = {}

    def item_size(self, name):
        k = kind(self.f.types.get(name))
        if k == 'label' and re.search(r'Heading|Warn', name):
            # a banner's text is as tall as the longest text that the code gives it needs, three lines at least
            lines = max([wrapped_lines(t, 552) for t in code_texts(self.f, name)] + [3])
            return (560, 20 if 'HeadingTitle' in name else 14 * lines + 2)
        if k == 'label':
            return (150, 20)
        if k == 'editor':
            return (220, 20)
        if k == 'check':
            # wider than 380 only where the words that the code or overrides.py give it need it
            if name + '.Location' in OVERRIDES.get(self.f.cls, {}) or not given(self.f, name):
                return (380, 22)
            return (max(380, text_width(caption(self.f, name)) + 28), 22)
        if k == 'button':
            # wider than 85 only where the words that the code or overrides.py give it need it, unless overrides.py
            # places it
            if name + '.Location' in OVERRIDES.get(self.f.cls, {}) or not given(self.f, name):
                return (85, 25)
            return (max(85, text_width(caption(self.f, name)) + 10), 25)
        if k == 'list':
            return (380, 80)
        if k == 'grid':
            return (600, 220)
        if k == 'radio':
            n = len([1 for key in self.f.keys if key[0].startswith(name + '.Properties.Items') and key[2] == 'GetString'])
            return (380, 26 * max(2, n) + 4)
        if k == 'picture':
            return (32, 32)
        if k == 'container':
            return self.container(name)
        if k == 'tabs':
            pages = self.f.children.get(name, [])
            w, h = 200, 100
            for p in pages:
                pw, ph = self.container(p)
                w, h = max(w, pw), max(h, ph)
            for p in pages:
                self.size[p] = (w, h)
                self.loc[p] = (4, 22)
            return (w + 8, h + 26)
        return (220, 20)

    def container(self, name):
        kids = [c for c in self.f.children.get(name, []) if c in self.f.types]
        kids = list(reversed(kids))
        # a panel of heading labels sits on top, as the dialogs' banners do
        heads = [c for c in kids if kind(self.f.types.get(c)) == 'container' and any('Heading' in g for g in self.f.children.get(c, []))]
        kids = heads + [c for c in kids if c not in heads]
        titles = [c for c in kids if 'HeadingTitle' in c]
        kids = titles + [c for c in kids if c not in titles]
        top = 22 if short(self.f.types.get(name, '')) in ('GroupBox', 'GroupControl') else 8
        if name == '$this':
            top = 8
        buttons = [c for c in kids if kind(self.f.types.get(c)) == 'button']
        # a warning label stands over the grid or list box of its container, which it covers when there is nothing to list
        lists = [c for c in kids if kind(self.f.types.get(c)) == 'grid' or short(self.f.types.get(c, '')) in LISTBOXES]
        over = {c: lists[0] for c in kids if lists and kind(self.f.types.get(c)) == 'label' and 'Warn' in c}
        others = [c for c in kids if c not in buttons and c not in over]
        # pair each label with the editor of the same name (or the control overrides.py names); the pair takes the
        # place of the first of the two
        mates = {c: MATES[(self.f.cls, c)] for c in others if MATES.get((self.f.cls, c)) in others}
        for c in others:
            if kind(self.f.types.get(c)) != 'label' or c in mates or not norm(c):
                continue
            for d in others:
                if d not in mates and d not in mates.values() and kind(self.f.types.get(d)) in ('editor', 'list', 'radio') \
                        and norm(d) and (norm(d) == norm(c) or norm(d) in norm(c) or norm(c) in norm(d)):
                    mates[c] = d
                    break
        for c in others:
            if kind(self.f.types.get(c)) != 'label' or c in mates or not norm(c):
                continue
            lw = words(c).lower().split()
            for d in others:
                if d in mates.values() or kind(self.f.types.get(d)) not in ('editor', 'list', 'radio'):
                    continue
                dw = words(d).lower().split()
                if dw and lw and (dw[-1] == lw[-1] or ''.join(w[0] for w in lw) == norm(d)):
                    mates[c] = d
                    break
        partner = dict(mates)
        partner.update({v: k for k, v in mates.items()})
        used = set()
        rows = []
        for c in others:
            if c in used:
                continue
            if c in partner:
                label = c if c in mates else partner[c]
                rows.append([label, mates[label]])
                used.update(rows[-1])
            else:
                rows.append([c])
                used.add(c)
        # the labels of a container are 150 wide, or as wide as the longest of the words that the code or overrides.py
        # give them needs, so that their editors stand in one column; a label that overrides.py places or sizes keeps its
        # own width
        labels = [c for c in others if kind(self.f.types.get(c)) == 'label' and not re.search(r'Heading|Warn|Value', c)
                  and c + '.Location' not in OVERRIDES.get(self.f.cls, {}) and c + '.Size' not in OVERRIDES.get(self.f.cls, {})]
        lw = max([150] + [text_width(caption(self.f, c)) + 4 for c in labels if given(self.f, c)])
        y = top
        width = 200
        order = 0
        for row in rows:
            x = 8
            h = 0
            for c in row:
                w, hh = self.item_size(c)
                if c in labels:
                    w = lw
                self.loc[c] = (x, y)
                self.size[c] = (w, hh)
                self.tab[c] = order
                order += 1
                x += w + 8
                h = max(h, hh)
            width = max(width, x)
            y += h + 6
        if buttons:
            x = 8
            for c in buttons:
                w, h = self.item_size(c)
                self.loc[c] = (x, y)
                self.size[c] = (w, h)
                self.tab[c] = order
                order += 1
                x += w + 8
            width = max(width, x)
            y += 25 + 8
        # stretch grids, lists and containers to the container's width
        for row in rows:
            if len(row) == 1 and kind(self.f.types.get(row[0])) in ('grid', 'container', 'tabs', 'list'):
                w, h = self.size[row[0]]
                if w < width - 16:
                    self.size[row[0]] = (width - 16, h)
        for c, under in over.items():
            self.loc[c] = self.loc[under]
            self.size[c] = self.size[under]
            self.tab[c] = order
            order += 1
        # right-align the buttons
        if buttons:
            total = sum(self.size[c][0] + 8 for c in buttons)
            x = width - total
            for c in buttons:
                self.loc[c] = (x, self.loc[c][1])
                x += self.size[c][0] + 8
        return (width, y + 4)


# labels that the code fills or shows as a message, and banner texts, take none of the code's words here
FILLED = r'Warn|Value|Heading(?!Title)'


def code_texts(f, name):
    """The texts that the dialog's own code (its Load) gives the control as string literals, first assignment first."""
    lit = r'"(?:[^"\\\n]|\\.)*"'
    return [''.join(re.findall(r'"((?:[^"\\\n]|\\.)*)"', m.group(1))).strip() for m in re.finditer(
        r'(?<![\w.])(?:this\.)?' + re.escape(name) + r'\.(?:Text|Caption|Properties\.Caption)\s*=\s*((?:'
        + lit + r'\s*\+?\s*)+);', CLASSES.get(f.cls, ''))]


def code_text(f, name):
    """The first text that the dialog's own code gives the control."""
    return next(iter(code_texts(f, name)), None)


def wrapped_lines(text, width):
    """How many lines a text takes in a label of the given width, wrapped at spaces."""
    lines, line = 1, ''
    for word in text.split():
        if line and text_width(line + ' ' + word) > width:
            lines, line = lines + 1, word
        else:
            line = (line + ' ' + word).strip()
    return lines


def given(f, name):
    """Whether overrides.py or the dialog's code give the control its words."""
    return (f.cls, name) in FORM_TEXT or not re.search(FILLED, name) and code_text(f, name) is not None


def form_title(f):
    """The window title that the Load gives the form after the product's name, else the class name's words."""
    if (f.cls, '$this') in FORM_TEXT:
        return FORM_TEXT[(f.cls, '$this')]
    m = re.search(r'this\.Text\s*=\s*[\w.]*ProductName\s*\+\s*"\s*-\s*(?:"\s*\+\s*")?([^"]+)"', CLASSES.get(f.cls, ''))
    return m.group(1).strip() if m else re.sub(r' Dialog$', '', words(f.cls))


def caption(f, name):
    text = FORM_TEXT.get((f.cls, name))
    if text is not None:
        return text
    t = words(name)
    k = kind(f.types.get(name))
    text = None if re.search(FILLED, name) else code_text(f, name)
    if text is not None:
        return text
    if k == 'button':
        parts = [p.lower() for p in re.split(r'_', name)]
        for known in ('OK', 'Cancel', 'Help', 'Close', 'Apply', 'Browse', 'Configure', 'Add', 'Delete', 'Remove', 'New',
                      'Edit', 'Up', 'Down', 'Save', 'Preview', 'Print'):
            if known.lower() in parts[1:] or name.lower().endswith(known.lower()) or known == 'Browse' and 'browse' in name.lower():
                return {'Up': 'Move Up', 'Down': 'Move Down', 'Browse': 'Browse...', 'Configure': 'Configure...'}.get(known, known)
        if '_' in name:
            return words(re.split(r'_', name)[-1])
    if k == 'label' and 'HeadingTitle' in name:
        return form_title(f)
    if k == 'label' and 'Heading' in name:
        return ''
    if re.fullmatch(r'\d+', t) or k == 'label' and re.search(r'Warn|Value', name):
        # a name that is only a number gives no words, nor does that of a label that the code fills or shows as a message
        return ''
    if short(f.types.get(name, '')) in ('TabPage', 'XtraTabPage'):
        return re.sub(r' Tab$', '', t)
    if k == 'label' and not t.endswith(':'):
        return t + ':'
    return t


FULL_NAMES = {k.split('.')[-1]: k for k in list(CAST_TYPES) + ['System.Drawing.Image', 'System.Drawing.Font',
                                                               'DevExpress.Utils.SuperToolTip', 'System.Drawing.Icon']}


def override(v):
    """An OVERRIDES value as (text, type)."""
    if isinstance(v, tuple):
        return v
    if isinstance(v, bool):
        return (str(v), T_BOOL)
    if isinstance(v, int):
        return (str(v), T_INT)
    return (v, None)


def value_for(f, key, cast, method, ctx, layout):
    cast = FULL_NAMES.get(cast, cast)
    if key in OVERRIDES.get(f.cls, {}):
        return override(OVERRIDES[f.cls][key])
    if method == 'GetString':
        if key.endswith('.NullText'):
            return ('', None)
        if '.Caption' in key:
            return (caption(f, key.split('.')[0]), None)
        if '.EditMask' in key:
            return ('', None)
        if re.search(r'\.Items\d*$', key):
            return (combo_item(f, key), None)
        if re.search(r'\.Columns\d*$', key):
            return lookup_column(f, key)
        return ('', None)
    if cast in ('System.Drawing.Image', 'System.Drawing.Font', 'DevExpress.Utils.SuperToolTip', 'System.Drawing.Icon'):
        return None
    if cast == 'System.Drawing.Color':
        return ('ControlText' if key.endswith('ForeColor') else 'Window', T_COLOR)
    if cast == 'DevExpress.XtraEditors.Controls.ButtonPredefines':
        ctl = key.split('.')[0]
        t = short(f.types.get(ctl, ''))
        return ('Ellipsis' if 'ButtonEdit' in t or 'PopupContainer' in t else 'Combo', CAST_TYPES[cast])
    if cast in ENUM_DEFAULT:
        return (ENUM_DEFAULT[cast], CAST_TYPES[cast])
    if cast == 'int':
        if re.search(r'\.Columns\d*$', key):
            return lookup_column(f, key)
        if re.search(r'\.Items\d*$', key):
            return ('-1', T_INT)
        return ('-1', T_INT)
    if cast == 'bool':
        if re.search(r'\.Columns\d*$', key):
            return lookup_column(f, key)
        if 'BeepOnError' in key:
            return ('False', T_BOOL)
        if re.search(r'\.Buttons\d*$', key):
            return button_bool(f, key)
        return ('True', T_BOOL)
    if cast == 'char':
        return ('_', T_CHAR)
    # object (radio or image combo item values)
    if re.search(r'\.Items\d*$', key):
        return item_value(f, key)
    return ('', None)


def index_of(key):
    m = re.search(r'(\d+)$', key)
    return int(m.group(1)) if m else 0


def button_bool(f, key):
    # EditorButton(kind, caption, width, enabled, visible, isLeft, ...): of the bools, only isLeft is false
    base = re.sub(r'\d+$', '', key)
    bools = [k for k, c, m, x in f.keys if re.sub(r'\d+$', '', k) == base and c == 'bool']
    pos = bools.index(key) % 4 if key in bools else 0
    return ('False' if pos == 2 else 'True', T_BOOL)


def combo_strings(f, ctl):
    """Strings the code compares the control's text with, in the order that its indexes give."""
    code = CLASSES.get(f.cls, '')
    byindex = {}
    for m in re.finditer(r'case\s+"([^"]+)"\s*:\s*\{?\s*(?:this\.)?' + re.escape(ctl) + r'\.SelectedIndex\s*=\s*(\d+)', code):
        byindex.setdefault(int(m.group(2)), m.group(1))
    found = []
    if byindex:
        found = [byindex[i] for i in sorted(byindex)]
    for m in re.finditer(r'switch\s*\(([^)]*' + re.escape(ctl) + r'[^)]*)\)', code):
        depth = 0
        i = code.find('{', m.end())
        j = i
        while j < len(code):
            if code[j] == '{':
                depth += 1
            elif code[j] == '}':
                depth -= 1
                if depth == 0:
                    break
            j += 1
        for c in re.findall(r'case\s+"([^"]+)"\s*:', code[i:j]):
            if c not in found:
                found.append(c)
    for m in re.finditer(re.escape(ctl) + r'\.(?:Text|EditValue(?:\.ToString\(\))?|SelectedItem(?:\.ToString\(\))?)\s*(?:==\s*"([^"]+)"|\.Equals\(\s*"([^"]+)")', code):
        c = m.group(1) or m.group(2)
        if c not in found:
            found.append(c)
    for m in re.finditer(r'"([^"]+)"\.Equals\(\s*' + re.escape(ctl) + r'\.(?:Text|EditValue|SelectedItem)\s*\)', code):
        if m.group(1) not in found:
            found.append(m.group(1))
    # and the strings the code fills the list with
    for m in re.finditer(r'(?<![\w.])(?:this\.)?' + re.escape(ctl) + r'\.(?:Properties\.)?Items\.Add\(\s*"([^"]+)"\s*\)', code):
        if m.group(1) not in found:
            found.append(m.group(1))
    return found


def code_fills(f, ctl):
    """Whether the dialog's code clears the list and fills it itself."""
    return re.search(r'(?<![\w.])(?:this\.)?' + re.escape(ctl) + r'\.(?:Properties\.)?Items\.Clear\(\)', CLASSES.get(f.cls, '')) is not None


def combo_item(f, key):
    ctl = key.split('.')[0]
    base = key[:key.rfind('.Items')] + '.Items'
    items = [k for k, c, m, x in f.keys if k.startswith(base) and m == 'GetString' and re.fullmatch(re.escape(base) + r'\d*', k)]
    pos = items.index(key) if key in items else 0
    found = combo_strings(f, ctl)
    if pos < len(found):
        return found[pos]
    # an item of a list that the code fills itself gives no words
    return '' if code_fills(f, ctl) else '%s %d' % (words(ctl), pos + 1)


def item_value(f, key):
    # RadioGroupItem(value, description) or ImageComboBoxItem(description, value, imageIndex): the value is the item's number
    ctl = key.split('.')[0]
    objs = [k for k, c, m, x in f.keys if k.startswith(key[:key.rfind('.Items')] + '.Items') and m == 'GetObject' and c in (None, 'object')]
    pos = objs.index(key) if key in objs else 0
    return (str(pos), T_INT)


def lookup_column(f, key):
    # LookUpColumnInfo(fieldName, caption, width, formatType, formatString, visible, alignment): seven a column;
    # the field names are the columns of the look-up's data source table
    ctl = key.split('.')[0]
    n = index_of(key) if re.search(r'Columns\d+$', key) else 0
    col, arg = divmod(n, 7)
    names, captions = [], []
    m = re.search(r'(?:this\.)?' + re.escape(ctl) + r'\.Properties\.DataSource\s*=\s*(?:this\.)?(\w+)', f.body)
    if m:
        a = re.search(r'(?:this\.)?' + re.escape(m.group(1)) + r'\.Columns\.AddRange\([^{]*\{([^}]*)\}', f.body)
        if a:
            for c in re.findall(r'(?:this\.)?(\w+)', a.group(1)):
                cn = re.search(r'(?:this\.)?' + re.escape(c) + r'\.ColumnName\s*=\s*"([^"]*)"', f.body)
                cc = re.search(r'(?:this\.)?' + re.escape(c) + r'\.Caption\s*=\s*"([^"]*)"', f.body)
                names.append(cn.group(1) if cn else c)
                captions.append(cc.group(1) if cc else names[-1])
    if arg in (0, 1):
        # the caption is the one the designer code gives the data column, else its name
        return ((names if arg == 0 else captions)[col] if col < len(names) else 'Column%d' % col, None)
    if arg == 2:
        return ('80', T_INT)
    if arg == 5:
        return ('True', T_BOOL)
    return ('', None)


def generate(f):
    layout = Layout(f)
    w, h = layout.container('$this')
    entries = []
    seen = set()

    def add(k, v, t=None):
        if k not in seen:
            seen.add(k)
            if k in OVERRIDES.get(f.cls, {}):
                v, t = override(OVERRIDES[f.cls][k])
            entries.append((k, v, t))

    for ctl, name in f.apply:
        if ctl == 'this':
            add(name + '.ClientSize', '%d, %d' % (w, h), T_SIZE)
            add(name + '.Text', form_title(f))
            continue
        t = f.types.get(ctl, '')
        k = kind(t)
        s = short(t)
        if ctl in layout.loc and s not in ('TabPage', 'XtraTabPage'):
            add(name + '.Location', '%d, %d' % layout.loc[ctl], T_POINT)
            add(name + '.Size', '%d, %d' % layout.size[ctl], T_SIZE)
            add(name + '.TabIndex', str(layout.tab.get(ctl, 0)), T_INT)
        if k in ('label', 'button', 'check', 'container', 'tabs') and s not in ('Panel', 'PopupContainerControl', 'PanelControl'):
            add(name + '.Text', caption(f, ctl))
        elif s in ('GridColumn', 'BandedGridColumn', 'DataColumn', 'EditorRow', 'CategoryRow', 'TreeListColumn'):
            add(name + '.Caption', FORM_TEXT.get((f.cls, ctl), code_text(f, ctl) or words(ctl)))
            if s in ('GridColumn', 'BandedGridColumn'):
                view = next((v for v, cols in f.columns.items() if ctl in cols), None)
                fname = f.fieldnames.get(ctl, '')
                hidden = FORM_TEXT.get((f.cls, ctl + '.Hidden'), bool(re.search(r'(Id|ID)$', fname)))
                if view is not None:
                    visible = [c for c in f.columns[view] if not (FORM_TEXT.get((f.cls, c + '.Hidden'), bool(re.search(r'(Id|ID)$', f.fieldnames.get(c, '')))))]
                    add(name + '.Visible', 'False' if hidden else 'True', T_BOOL)
                    add(name + '.VisibleIndex', str(-1 if hidden else visible.index(ctl)), T_INT)
                add(name + '.Width', '100', T_INT)
        elif s in ('MenuItem', 'ToolStripMenuItem'):
            add(name + '.Text', caption(f, ctl))
    for key, cast, method, ctx in f.keys:
        v = value_for(f, key, cast, method, ctx, layout)
        if v is not None:
            add(key, v[0], v[1])
    for key, v in OVERRIDES.get(f.cls, {}).items():
        if key not in seen and isinstance(v, tuple):
            add(key, v[0], v[1])
    out = os.path.join(os.path.dirname(f.path), f.cls + '.resx')
    write(out, entries)
    return out


CLASSES = read_classes()

if __name__ == '__main__':
    written = []
    for root, _, files in os.walk(SRC):
        for fn in sorted(files):
            if fn.endswith('.cs'):
                p = os.path.join(root, fn)
                text = open(p, encoding='utf-8-sig', errors='replace').read()
                if 'ComponentResourceManager' in text:
                    for f in parse(p, text):
                        written.append((f.ns + '.' + f.cls, generate(f)))
    for name, out in written:
        print(name, os.path.relpath(out, SRC))
