"""Values the code needs that the names alone don't give: per class, resource key -> value
(str, int, bool, or (text, type))."""

OVERRIDES = {
}

# (class, control name) -> caption; (class, column + '.Hidden') -> bool; (class, '$this') -> form caption
FORM_TEXT = {
}
