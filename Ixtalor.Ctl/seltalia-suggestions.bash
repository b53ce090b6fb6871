# Bash completion for seltalia: the program gives the candidates for the line typed so far through
# its suggest directive. Load it with: seltalia completion bash > c.sh && source c.sh
_seltalia_complete()
{
    local IFS=$'\n'
    local candidates
    candidates=$(seltalia "[suggest:${COMP_POINT}]" "${COMP_LINE}" 2>/dev/null)
    COMPREPLY=( $(compgen -W "${candidates}" -- "${COMP_WORDS[COMP_CWORD]}") )
}
complete -F _seltalia_complete seltalia
