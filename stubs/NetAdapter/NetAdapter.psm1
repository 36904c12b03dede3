# Stand-in for Windows' network adapters: this machine's interfaces, and a DNS setter that prints what it sets.
function Get-NetAdapter {
    [System.Net.NetworkInformation.NetworkInterface]::GetAllNetworkInterfaces() |
        ForEach-Object { [pscustomobject]@{ InterfaceAlias = $_.Name; Status = "$($_.OperationalStatus)" } }
}

function Set-DnsClientServerAddress {
    param([Parameter(ValueFromPipelineByPropertyName)] [string] $InterfaceAlias, [string[]] $ServerAddresses)
    process { "$InterfaceAlias DNS servers: $($ServerAddresses -join ', ')" }
}
