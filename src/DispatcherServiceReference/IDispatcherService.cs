namespace TELTATRA.Announcer.WPF.DispatcherServiceReference {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="TELTATRA.BusinessCore.Interfaces", ConfigurationName="TELTATRA.Announcer.WPF.DispatcherServiceReference.IDispatcherService")]
    public interface IDispatcherService {
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchLabel", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchLabelResponse")]
        LabelDto FetchLabel(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchLabel", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchLabelResponse")]
        System.Threading.Tasks.Task<LabelDto> FetchLabelAsync(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchLabels", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchLabelsResponse")]
        System.Collections.Generic.List<LabelDto> FetchLabels(System.Collections.Generic.List<System.Guid> ids);
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchLabels", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchLabelsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<LabelDto>> FetchLabelsAsync(System.Collections.Generic.List<System.Guid> ids);
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchLabelsPage", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchLabelsPageResponse")]
        System.Collections.Generic.List<LabelDto> FetchLabelsPage(int pageNumber, int pageRows);
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchLabelsPage", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchLabelsPageResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<LabelDto>> FetchLabelsPageAsync(int pageNumber, int pageRows);
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchAllLabels", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchAllLabelsResponse")]
        System.Collections.Generic.List<LabelDto> FetchAllLabels();
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchAllLabels", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchAllLabelsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<LabelDto>> FetchAllLabelsAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchRole", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchRoleResponse")]
        RoleDto FetchRole(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchRole", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchRoleResponse")]
        System.Threading.Tasks.Task<RoleDto> FetchRoleAsync(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchRoles", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchRolesResponse")]
        System.Collections.Generic.List<RoleDto> FetchRoles(System.Collections.Generic.List<System.Guid> ids);
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchRoles", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchRolesResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<RoleDto>> FetchRolesAsync(System.Collections.Generic.List<System.Guid> ids);
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchRolesPage", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchRolesPageResponse")]
        System.Collections.Generic.List<RoleDto> FetchRolesPage(int pageNumber, int pageRows);
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchRolesPage", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchRolesPageResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<RoleDto>> FetchRolesPageAsync(int pageNumber, int pageRows);
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchAllRoles", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchAllRolesResponse")]
        System.Collections.Generic.List<RoleDto> FetchAllRoles();
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchAllRoles", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchAllRolesResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<RoleDto>> FetchAllRolesAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchStrategy", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchStrategyResponse")]
        StrategyDto FetchStrategy(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchStrategy", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchStrategyResponse")]
        System.Threading.Tasks.Task<StrategyDto> FetchStrategyAsync(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchStrategies", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchStrategiesResponse")]
        System.Collections.Generic.List<StrategyDto> FetchStrategies(System.Collections.Generic.List<System.Guid> ids);
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchStrategies", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchStrategiesResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<StrategyDto>> FetchStrategiesAsync(System.Collections.Generic.List<System.Guid> ids);
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchStrategiesPage", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchStrategiesPageResponse")]
        System.Collections.Generic.List<StrategyDto> FetchStrategiesPage(int pageNumber, int pageRows);
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchStrategiesPage", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchStrategiesPageResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<StrategyDto>> FetchStrategiesPageAsync(int pageNumber, int pageRows);
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchAllStrategies", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchAllStrategiesResponse")]
        System.Collections.Generic.List<StrategyDto> FetchAllStrategies();
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchAllStrategies", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchAllStrategiesResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<StrategyDto>> FetchAllStrategiesAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchSchedule", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchScheduleResponse")]
        ScheduleDto FetchSchedule(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchSchedule", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchScheduleResponse")]
        System.Threading.Tasks.Task<ScheduleDto> FetchScheduleAsync(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchSchedules", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchSchedulesResponse")]
        System.Collections.Generic.List<ScheduleDto> FetchSchedules(System.Collections.Generic.List<System.Guid> ids);
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchSchedules", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchSchedulesResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<ScheduleDto>> FetchSchedulesAsync(System.Collections.Generic.List<System.Guid> ids);
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchSchedulesPage", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchSchedulesPageResponse")]
        System.Collections.Generic.List<ScheduleDto> FetchSchedulesPage(int pageNumber, int pageRows);
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchSchedulesPage", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchSchedulesPageResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<ScheduleDto>> FetchSchedulesPageAsync(int pageNumber, int pageRows);
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchAllSchedules", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchAllSchedulesResponse")]
        System.Collections.Generic.List<ScheduleDto> FetchAllSchedules();
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchAllSchedules", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchAllSchedulesResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<ScheduleDto>> FetchAllSchedulesAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchUtilizers", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchUtilizersResponse")]
        System.Collections.Generic.List<UtilizerDto> FetchUtilizers(System.Guid connectionId, string moduleType);
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchUtilizers", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchUtilizersResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<UtilizerDto>> FetchUtilizersAsync(System.Guid connectionId, string moduleType);
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchConnectionUtilizers", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchConnectionUtilizersResponse")]
        System.Collections.Generic.List<UtilizerDto> FetchConnectionUtilizers(System.Guid connectionId, string moduleType);
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchConnectionUtilizers", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchConnectionUtilizersResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<UtilizerDto>> FetchConnectionUtilizersAsync(System.Guid connectionId, string moduleType);
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchReportUtilizers", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchReportUtilizersResponse")]
        System.Collections.Generic.List<UtilizerDto> FetchReportUtilizers(System.Guid reportId);
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchReportUtilizers", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchReportUtilizersResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<UtilizerDto>> FetchReportUtilizersAsync(System.Guid reportId);
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/HasUtilizers", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/HasUtilizersResponse")]
        System.Collections.Generic.List<System.Guid> HasUtilizers(System.Collections.Generic.List<System.Guid> connectionIds, string moduleType);
        
        [System.ServiceModel.OperationContractAttribute(Action="TELTATRA.BusinessCore.Interfaces/IDispatcherService/HasUtilizers", ReplyAction="TELTATRA.BusinessCore.Interfaces/IDispatcherService/HasUtilizersResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<System.Guid>> HasUtilizersAsync(System.Collections.Generic.List<System.Guid> connectionIds, string moduleType);
    }
}
