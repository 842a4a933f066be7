/*
 * Runs a guest routine that saves R4 and the link register on the emulated stack, keeps the
 * incoming R0 in R4 across a call to FUN_020CDF70, then returns that kept value in R0 and restores
 * R4 and the stack. Fetch, memory and jump cycles are charged, and due scheduler events are
 * handled before the call. A pending resume skips straight to the code after the call.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original { [MethodImpl(MethodImplOptions.AggressiveInlining)]
public static void FUN_020CE7D4(RecompContext ctx) {
    LibRecomp.ARM9.Recomp.NoteEntry(34400212U);
    // Bit 0 is cleared so the entry link register can be compared with the popped return address
    // whatever the Thumb state.
    UInt32 returnAddress=ctx.R14&4294967294U;
    if (!LibRecomp.ARM9.Recomp.HasPendingResume||!LibRecomp.ARM9.Recomp.TakePendingResume(34400220U)) {
        NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.FetchCycles(34400192U,4,true);
        LibRecomp.ARM9.Recomp.NoteBlock(ctx,34400212U);
        if (NTRModern.ARM9.Scheduler.Cycles>=NTRModern.ARM9.Scheduler.NextEvent)LibRecomp.ARM9.Recomp.HandleEvents(ctx,34400212U);
        UInt32 stackPointer=ctx.R13;
        UInt32 pushAddress=stackPointer-8U;
        NTRModern.ARM9.Memory.Write32(pushAddress,ctx.R4);
        NTRModern.ARM9.Memory.Write32(pushAddress+4U,ctx.R14);
        NTRModern.ARM9.Scheduler.Cycles-=LibRecomp.ARM9.CPUTiming.SequentialSaving(pushAddress,2,true);
        ctx.R13=stackPointer-8U;
        UInt32 argument=ctx.R0;
        UInt32 addend=0U;
        // Adding zero copies R0 into R4 while setting flags; C and V always come out false.
        UInt32 sum=argument+addend;
        ctx.N=(int)sum<0;
        ctx.Z=sum==0U;
        ctx.C=sum<argument;
        ctx.V=(int)((argument^sum)&(addend^sum))<0;
        ctx.R4=sum;
        NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.JumpCycles(34398064U,true);
        ctx.R14=34400221U;
        LibRecomp.ARM9.Recomp.PushActiveCall(34400220U);
        Funcs.FUN_020CDF70(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        // When the callee is unwinding and execution cannot resume after the call, the rest of
        // this function is skipped.
        if (LibRecomp.ARM9.Recomp.IsUnwinding&&!LibRecomp.ARM9.Recomp.TryResumeAt(34400220U)) return;
    }
    NTRModern.ARM9.Scheduler.Cycles+=1L+LibRecomp.ARM9.CPUTiming.FetchCycles(34400192U,2,true);
    UInt32 savedValue=ctx.R4;
    UInt32 resultAddend=0U;
    UInt32 result=savedValue+resultAddend;
    ctx.N=(int)result<0;
    ctx.Z=result==0U;
    ctx.C=result<savedValue;
    ctx.V=(int)((savedValue^result)&(resultAddend^result))<0;
    ctx.R0=result;
    UInt32 popBase=ctx.R13;
    UInt32 popAddress=popBase;
    ctx.R4=NTRModern.ARM9.Memory.Read32(popAddress);
    UInt32 poppedReturn=NTRModern.ARM9.Memory.Read32(popAddress+4U);
    NTRModern.ARM9.Scheduler.Cycles-=LibRecomp.ARM9.CPUTiming.SequentialSaving(popAddress,2,false);
    ctx.R13=popBase+8U;
    NTRModern.ARM9.Scheduler.Cycles+=LibRecomp.ARM9.CPUTiming.JumpCycles(poppedReturn,(poppedReturn&1U)!=0U);
    // A popped target other than the entry link register is followed by an indirect jump, but one
    // in the ten addresses starting just past the entry throws instead.
    if ((poppedReturn&4294967294U)!=returnAddress) {
        if ((poppedReturn&4294967294U)-34400214U<10U) {
            throw LibRecomp.ARM9.Recomp.JumpError("FUN_020CE7D4",34400222U,poppedReturn);
        }
        UInt32 linkRegister=ctx.R14;
        LibRecomp.ARM9.Recomp.IndirectJump(ctx,poppedReturn);
        LibRecomp.ARM9.Recomp.TailJump(ctx,linkRegister,returnAddress);
    }
    // Clears CPSR bit 5 and copies bit 0 of the return address into it, so the Thumb state matches
    // the return target.
    ctx.WriteCPSR(ctx.CPSR&4294967263U|(poppedReturn&1U)<<5,255);
} }
}
