/*
 * Runs a Thumb routine against the shared ARM9 register context and emulated memory. It saves
 * R3–R7 and LR on the emulated stack and reserves 16 bytes of locals. It then makes fourteen calls
 * in a fixed order, building their arguments from the incoming R0 object (kept in R5), small
 * constants, earlier results, the local area, or signed halfwords from the table that the word at
 * R5+0xC points to. Each call is numbered as a stage and bracketed by
 * PushActiveCall/PopActiveCall, so an unwind that is later resumed re-enters at the stage after
 * the interrupted call. The epilogue pops the saved registers and returns through the popped LR,
 * and it can also loop back, throw or tail-jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
        
                /// <summary>
                /// ctx carries the emulated registers and flags. R0 is the only input read, and it
                /// must point to a structure whose word at offset 0xC is itself a pointer to signed
                /// halfwords at offsets 0, 2, 4, 6 and 8.
                /// </summary>
                public static void FUN_020B8A8C(RecompContext ctx)
                {
                    NoteEntry(0x020B8A8Cu);
                    // This is the caller's return address with the Thumb bit cleared. The epilogue
                    // compares the popped LR against it to choose between a plain return and a
                    // jump elsewhere.
                    uint RETURN_ADDR = ctx.R14 & ~1U;
                    // Stage 0 means a fresh entry. Stage k (1–15) skips to the block after the
                    // resume address matched below; for example, a pending resume at 0x020B8AC0
                    // gives stage 5, so stages 1–4 are skipped and the call to FUN_020D0924 with
                    // R1 = 2 runs first.
                    int resumeStage = 0;
                    // The first matching address wins. 0x020B8A9E is the point just after the
                    // clamp, and the rest are the return addresses of the fourteen calls, so
                    // 0x020B8B28 (stage 15) leads straight to the epilogue.
                    if (HasPendingResume) {
                        if (TakePendingResume(0x020B8A9Eu)) resumeStage = 1;
                        else if (TakePendingResume(0x020B8AA6u)) resumeStage = 2;
                        else if (TakePendingResume(0x020B8AAEu)) resumeStage = 3;
                        else if (TakePendingResume(0x020B8AB6u)) resumeStage = 4;
                        else if (TakePendingResume(0x020B8AC0u)) resumeStage = 5;
                        else if (TakePendingResume(0x020B8ACAu)) resumeStage = 6;
                        else if (TakePendingResume(0x020B8ADCu)) resumeStage = 7;
                        else if (TakePendingResume(0x020B8AE8u)) resumeStage = 8;
                        else if (TakePendingResume(0x020B8AF4u)) resumeStage = 9;
                        else if (TakePendingResume(0x020B8AFCu)) resumeStage = 10;
                        else if (TakePendingResume(0x020B8B04u)) resumeStage = 11;
                        else if (TakePendingResume(0x020B8B10u)) resumeStage = 12;
                        else if (TakePendingResume(0x020B8B18u)) resumeStage = 13;
                        else if (TakePendingResume(0x020B8B22u)) resumeStage = 14;
                        else if (TakePendingResume(0x020B8B28u)) resumeStage = 15;
                    }
                    // The prologue runs only on a fresh entry, so a resumed call does not push the
                    // saved registers or move SP a second time.
                    if (resumeStage == 0)
                    {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8A80u, 8, true);
                    NoteBlock(ctx, 0x020B8A8Cu);
                    // Pending scheduler events are serviced here, before any register is saved,
                    // once the accumulated cycle count reaches NextEvent.
                    if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020B8A8Cu);
                    uint R13_backup = ctx.R13;
                    // This is a full-descending push: the lowest register goes to the lowest
                    // address, so R3 lands at SP-0x18 and LR at SP-4. The epilogue's pop reads
                    // them back in the same order.
                    uint destAddr=ctx.R13 - 0x00000018;
                                            Memory.Write32(destAddr, ctx.R3); // STMDB SP! stack store
                                            Memory.Write32(destAddr+4, ctx.R4); // STMDB SP! stack store
                                            Memory.Write32(destAddr+8, ctx.R5); // STMDB SP! stack store
                                            Memory.Write32(destAddr+12, ctx.R6); // STMDB SP! stack store
                                            Memory.Write32(destAddr+16, ctx.R7); // STMDB SP! stack store
                                            Memory.Write32(destAddr+20, ctx.R14); // STMDB SP! stack store
                                            
                    // The six stores are charged as one sequential burst, so the saving for
                    // sequential access is subtracted from the cycle count.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(destAddr, 6, true);
                    ctx.R13 = R13_backup - 0x00000018;
                    // The first subtraction completes the push. The second reserves a 16-byte
                    // local area at the new SP, whose address is later passed as R0 in stages 8
                    // and 10.
                    ctx.R13 = ctx.R13 - 0x00000010;
                    // R5 keeps the incoming object pointer for the rest of the routine, because R0
                    // is reused for call arguments and results.
                    ctx.R5 = ctx.R0;
                    ctx.R1 = Loads.Word(ctx.R5 + 0x0000000C);
                    ctx.R0 = 0x00000004;
                    // Loads the signed halfword at offset 4 of the table referenced by the word at
                    // R5+0xC. The sign extension matters for the signed comparison that follows.
                    ctx.R4 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
                    uint R4_local = ctx.R4;
                    uint int_local = 0x00000003;
                    uint c_result = R4_local - int_local;
                    ctx.N = c_result >> 31 != 0;
                    ctx.Z = c_result == 0;
                    ctx.V = ((R4_local ^ int_local) & (R4_local ^ c_result)) >> 31 != 0;
                    // Z set, or N differing from V, is the signed less-or-equal condition. R4
                    // therefore keeps its value when it is at most 3 and is otherwise replaced by
                    // 3; for example, a halfword of 7 gives R4 = 3, while -2 stays 0xFFFFFFFE.
                    if (ctx.Z || ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B8A9Eu, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8A80u, 1, true);
                        ctx.R4 = 0x00000003;
                    }
                    }
                    // The body runs the call stages and the epilogue. It repeats only when the
                    // popped return address is 0x020B8A9E, which restarts at stage 1.
                    while (true)
                    {
                    // Each guard reads "resumeStage <= k", so entering at stage k runs that block
                    // and every later one, in order.
                    if (resumeStage <= 1)
                    {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8A80u, 1, true) + 
                                        CPUTiming.FetchCycles(0x020B8AA0u, 3, true);
                    // Adding zero copies R5 into R0 as the first argument while updating C and V
                    // the way a Thumb ADD does. The same pattern recurs in later stages.
                    uint Rn=ctx.R5;    
                    uint offset=0x00000000;
                    uint c_result_2 = Rn+offset;
                    ctx.C=c_result_2<Rn;
                    ctx.V = ((Rn ^ c_result_2) & (offset ^ c_result_2)) >> 31 != 0;
                    ctx.R0 = c_result_2;
                    // FUN_020D0918 is called here with (object, 4); stage 3 calls it again with
                    // (object, 5).
                    uint int_local_2 = 0x00000004;
                    ctx.N = int_local_2 >> 31 != 0;
                    ctx.Z = int_local_2 == 0;
                    ctx.R1 = int_local_2;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0918u, true);
                    // The link register gets the following address with bit 0 set, marking a Thumb
                    // return. The even address goes to PushActiveCall and equals the resume
                    // address checked at entry.
                    ctx.R14 = 0x020B8AA7u;
                    PushActiveCall(0x020B8AA6u);
                    Funcs.FUN_020D0918(ctx);
                    PopActiveCall();
                    // If the callee started an unwind, this routine returns unless TryResumeAt
                    // accepts this call's return address; if it does, execution carries on with
                    // the next stage.
                    if (IsUnwinding && !TryResumeAt(0x020B8AA6u)) return;
                    }
                    if (resumeStage <= 2)
                    {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8AA0u, 4, true);
                    // LSL 16 followed by ASR 16 sign-extends the low halfword of R4 into R1. For
                    // example, R4 = 3 gives 3, and R4 = 0xFFFFFFFE becomes 0xFFFE0000 and then
                    // 0xFFFFFFFE.
                    ctx.R1 = ctx.R4 << 0x00000010;
                    uint Data_local = (uint)((int)(ctx.R1) >> 16);
                    ctx.N = Data_local >> 31 != 0;
                    ctx.Z = Data_local == 0;
                    ctx.C = (ctx.R1 & 0x00008000u) != 0;
                    ctx.R1 = Data_local;
                    // FUN_020CFDA4 receives the R0 left by FUN_020D0918 and the clamped value in
                    // R1.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFDA4u, true);
                    ctx.R14 = 0x020B8AAFu;
                    PushActiveCall(0x020B8AAEu);
                    Funcs.FUN_020CFDA4(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020B8AAEu)) return;
                    }
                    if (resumeStage <= 3)
                    {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8AA0u, 4, true);
                    uint Rn_2=ctx.R5;    
                    uint offset_2=0x00000000;
                    uint c_result_3 = Rn_2+offset_2;
                    ctx.C=c_result_3<Rn_2;
                    ctx.V = ((Rn_2 ^ c_result_3) & (offset_2 ^ c_result_3)) >> 31 != 0;
                    ctx.R0 = c_result_3;
                    uint int_local_3 = 0x00000005;
                    ctx.N = int_local_3 >> 31 != 0;
                    ctx.Z = int_local_3 == 0;
                    ctx.R1 = int_local_3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0918u, true);
                    ctx.R14 = 0x020B8AB7u;
                    PushActiveCall(0x020B8AB6u);
                    Funcs.FUN_020D0918(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020B8AB6u)) return;
                    }
                    if (resumeStage <= 4)
                    {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8AA0u, 5, true);
                    ctx.R2 = Loads.Word(ctx.R5 + 0x0000000C);
                    uint Int_local = 0x00000006;
                    ctx.N = Int_local >> 31 != 0;
                    ctx.Z = Int_local == 0;
                    ctx.R1 = Int_local;
                    // R0 is left untouched, so FUN_020CFDA4 again gets the previous call's R0,
                    // this time with the halfword at table offset 6 in R1.
                    ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFDA4u, true);
                    ctx.R14 = 0x020B8AC1u;
                    PushActiveCall(0x020B8AC0u);
                    Funcs.FUN_020CFDA4(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020B8AC0u)) return;
                    }
                    if (resumeStage <= 5)
                    {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8AC0u, 5, true);
                    uint Rn_3=ctx.R5;    
                    uint offset_3=0x00000000;
                    uint c_result_4 = Rn_3+offset_3;
                    ctx.C=c_result_4<Rn_3;
                    ctx.V = ((Rn_3 ^ c_result_4) & (offset_3 ^ c_result_4)) >> 31 != 0;
                    ctx.R0 = c_result_4;
                    ctx.R1 = 0x00000002;
                    uint Int_local_2 = 0x00000002;
                    ctx.N = Int_local_2 >> 31 != 0;
                    ctx.Z = Int_local_2 == 0;
                    // Besides the argument 2 in R1, R4 is set to 2 and from here serves as the
                    // table offset for the halfword loads in stages 6 and 7.
                    ctx.R4 = Int_local_2;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0924u, true);
                    ctx.R14 = 0x020B8ACBu;
                    PushActiveCall(0x020B8ACAu);
                    Funcs.FUN_020D0924(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020B8ACAu)) return;
                    }
                    if (resumeStage <= 6)
                    {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8AC0u, 9, true);
                    ctx.R1 = Loads.Word(ctx.R5 + 0x0000000C);
                    ctx.R2 = ctx.R5;
                    // FUN_020D0924's result is kept in R6, because R0 is replaced by 0 for the
                    // next call and the result is needed again in stage 7.
                    ctx.R6 = ctx.R0;
                    ctx.R1 = Loads.SignedHalfword(ctx.R1 + ctx.R4);
                    ctx.R0 = 0x00000000;
                    uint Rn_5=ctx.R2;    
                    uint offset_5=0x00000010;
                    uint c_result_6 = Rn_5+offset_5;
                    ctx.C=c_result_6<Rn_5;
                    ctx.V = ((Rn_5 ^ c_result_6) & (offset_5 ^ c_result_6)) >> 31 != 0;
                    // R2 becomes the address 0x10 bytes into the object, so FUN_02075018 gets (0,
                    // halfword at table offset 2, R5+0x10).
                    ctx.R2 = c_result_6;
                    uint int_local_5 = 0x00000000;
                    ctx.N = int_local_5 >> 31 != 0;
                    ctx.Z = int_local_5 == 0;
                    // R7 holds 0 as the table offset used by stages 8 and 11.
                    ctx.R7 = int_local_5;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02075018u, true);
                    ctx.R14 = 0x020B8ADDu;
                    PushActiveCall(0x020B8ADCu);
                    Funcs.FUN_02075018(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020B8ADCu)) return;
                    }
                    if (resumeStage <= 7)
                    {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8AC0u, 2, true) + 
                                        CPUTiming.FetchCycles(0x020B8AE0u, 4, true);
                    ctx.R1 = Loads.Word(ctx.R5 + 0x0000000C);
                    // R2 takes FUN_02075018's result, R1 re-reads the halfword at offset R4, and
                    // R0 is restored from R6 for FUN_020CFEEC.
                    ctx.R2 = ctx.R0;
                    ctx.R1 = Loads.SignedHalfword(ctx.R1 + ctx.R4);
                    uint R6_local = ctx.R6;
                    uint int_local_6 = 0x00000000;
                    uint c_result_7 = R6_local + int_local_6;
                    ctx.N = c_result_7 >> 31 != 0;
                    ctx.Z = c_result_7 == 0;
                    ctx.C=c_result_7<R6_local;
                    ctx.V = ((R6_local ^ c_result_7) & (int_local_6 ^ c_result_7)) >> 31 != 0;
                    ctx.R0 = c_result_7;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFEECu, true);
                    ctx.R14 = 0x020B8AE9u;
                    PushActiveCall(0x020B8AE8u);
                    Funcs.FUN_020CFEEC(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020B8AE8u)) return;
                    }
                    if (resumeStage <= 8)
                    {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8AE0u, 6, true);
                    ctx.R1 = Loads.Word(ctx.R5 + 0x0000000C);
                    // R6 now holds the address of the 16-byte local area, replacing the earlier
                    // saved result, and keeps it for stage 10.
                    ctx.R6 = ctx.R13;
                    // This reads the halfword at table offset 0 through R7. FUN_02035AE4 gets the
                    // local-area address in R0 and this value in R1.
                    ctx.R1 = Loads.SignedHalfword(ctx.R1 + ctx.R7);
                    uint Rn_6=ctx.R6;    
                    uint offset_6=0x00000000;
                    uint c_result_8 = Rn_6+offset_6;
                    ctx.N = c_result_8 >> 31 != 0;
                    ctx.Z = c_result_8 == 0;
                    ctx.C=c_result_8<Rn_6;
                    ctx.V = ((Rn_6 ^ c_result_8) & (offset_6 ^ c_result_8)) >> 31 != 0;
                    ctx.R0 = c_result_8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02035AE4u, true);
                    ctx.R14 = 0x020B8AF5u;
                    PushActiveCall(0x020B8AF4u);
                    Funcs.FUN_02035AE4(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020B8AF4u)) return;
                    }
                    if (resumeStage <= 9)
                    {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8AE0u, 4, true);
                    uint Rn_7=ctx.R5;    
                    uint offset_7=0x00000000;
                    uint c_result_9 = Rn_7+offset_7;
                    ctx.C=c_result_9<Rn_7;
                    ctx.V = ((Rn_7 ^ c_result_9) & (offset_7 ^ c_result_9)) >> 31 != 0;
                    ctx.R0 = c_result_9;
                    uint Int_local_3 = 0x00000003;
                    ctx.N = Int_local_3 >> 31 != 0;
                    ctx.Z = Int_local_3 == 0;
                    ctx.R1 = Int_local_3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0924u, true);
                    ctx.R14 = 0x020B8AFDu;
                    PushActiveCall(0x020B8AFCu);
                    Funcs.FUN_020D0924(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020B8AFCu)) return;
                    }
                    if (resumeStage <= 10)
                    {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8AE0u, 2, true) + 
                                        CPUTiming.FetchCycles(0x020B8B00u, 2, true);
                    // Keeps FUN_020D0924's result in R4 for stage 11, while R0 is set back to the
                    // local-area address for FUN_020750A0.
                    ctx.R4 = ctx.R0;
                    uint R6_local_2 = ctx.R6;
                    uint int_local_7 = 0x00000000;
                    uint c_result_10 = R6_local_2 + int_local_7;
                    ctx.N = c_result_10 >> 31 != 0;
                    ctx.Z = c_result_10 == 0;
                    ctx.C=c_result_10<R6_local_2;
                    ctx.V = ((R6_local_2 ^ c_result_10) & (int_local_7 ^ c_result_10)) >> 31 != 0;
                    ctx.R0 = c_result_10;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020750A0u, true);
                    ctx.R14 = 0x020B8B05u;
                    PushActiveCall(0x020B8B04u);
                    Funcs.FUN_020750A0(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020B8B04u)) return;
                    }
                    if (resumeStage <= 11)
                    {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8B00u, 6, true);
                    ctx.R1 = Loads.Word(ctx.R5 + 0x0000000C);
                    ctx.R2 = ctx.R0;
                    ctx.R1 = Loads.SignedHalfword(ctx.R1 + ctx.R7);
                    // The arguments take the same shape as stage 7: the previous result in R2, the
                    // halfword at offset 0 in R1, and the result saved in R4 as R0.
                    uint R4_local_2 = ctx.R4;
                    uint int_local_8 = 0x00000000;
                    uint c_result_11 = R4_local_2 + int_local_8;
                    ctx.N = c_result_11 >> 31 != 0;
                    ctx.Z = c_result_11 == 0;
                    ctx.C=c_result_11<R4_local_2;
                    ctx.V = ((R4_local_2 ^ c_result_11) & (int_local_8 ^ c_result_11)) >> 31 != 0;
                    ctx.R0 = c_result_11;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFEECu, true);
                    ctx.R14 = 0x020B8B11u;
                    PushActiveCall(0x020B8B10u);
                    Funcs.FUN_020CFEEC(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020B8B10u)) return;
                    }
                    if (resumeStage <= 12)
                    {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8B00u, 4, true);
                    uint Rn_8=ctx.R5;    
                    uint offset_8=0x00000000;
                    uint c_result_12 = Rn_8+offset_8;
                    ctx.C=c_result_12<Rn_8;
                    ctx.V = ((Rn_8 ^ c_result_12) & (offset_8 ^ c_result_12)) >> 31 != 0;
                    ctx.R0 = c_result_12;
                    uint Int_local_4 = 0x00000006;
                    ctx.N = Int_local_4 >> 31 != 0;
                    ctx.Z = Int_local_4 == 0;
                    ctx.R1 = Int_local_4;
                    // FUN_020D090C receives the object in R0 and 6 in R1.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D090Cu, true);
                    ctx.R14 = 0x020B8B19u;
                    PushActiveCall(0x020B8B18u);
                    Funcs.FUN_020D090C(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020B8B18u)) return;
                    }
                    if (resumeStage <= 13)
                    {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8B00u, 4, true) + 
                                        CPUTiming.FetchCycles(0x020B8B20u, 1, true);
                    ctx.R2 = Loads.Word(ctx.R5 + 0x0000000C);
                    uint Data_local_2 = 0x00000008;
                    ctx.N = Data_local_2 >> 31 != 0;
                    ctx.Z = Data_local_2 == 0;
                    ctx.R1 = Data_local_2;
                    // FUN_020D04F4 gets the previous call's R0 together with the halfword at table
                    // offset 8.
                    ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D04F4u, true);
                    ctx.R14 = 0x020B8B23u;
                    PushActiveCall(0x020B8B22u);
                    Funcs.FUN_020D04F4(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020B8B22u)) return;
                    }
                    if (resumeStage <= 14)
                    {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8B20u, 3, true);
                    uint Rn_9=ctx.R5;    
                    uint offset_9=0x00000000;
                    uint c_result_13 = Rn_9+offset_9;
                    ctx.N = c_result_13 >> 31 != 0;
                    ctx.Z = c_result_13 == 0;
                    ctx.C=c_result_13<Rn_9;
                    ctx.V = ((Rn_9 ^ c_result_13) & (offset_9 ^ c_result_13)) >> 31 != 0;
                    ctx.R0 = c_result_13;
                    // The last call takes only the object pointer in R0; resume stage 15 lands
                    // just after it.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D093Cu, true);
                    ctx.R14 = 0x020B8B29u;
                    PushActiveCall(0x020B8B28u);
                    Funcs.FUN_020D093C(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020B8B28u)) return;
                    }
                    Scheduler.Cycles += 0x00000001 + CPUTiming.FetchCycles(0x020B8B20u, 2, true);
                    // Releases the 16-byte local area, leaving SP at the six saved words.
                    ctx.R13 = ctx.R13 + 0x00000010;
                    uint op1_start_local=ctx.R13;uint op1_start=op1_start_local;    
                    uint MemAddr=op1_start;
                                            // Pops in push order: R3–R7 come back from offsets
                                            // 0–16, and the saved LR at offset 20 becomes the jump
                                            // target instead of being written to R14.
                                            ctx.R3 = Memory.Read32(MemAddr); // LDMIA SP! stack load
                                            ctx.R4 = Memory.Read32(MemAddr+4); // LDMIA SP! stack load
                                            ctx.R5 = Memory.Read32(MemAddr+8); // LDMIA SP! stack load
                                            ctx.R6 = Memory.Read32(MemAddr+12); // LDMIA SP! stack load
                                            ctx.R7 = Memory.Read32(MemAddr+16); // LDMIA SP! stack load
                                            uint Target = Memory.Read32(MemAddr+20); // LDMIA SP! stack load
                                            
                    // As with the push, the six reads are charged as one sequential burst.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(op1_start, 6, false);
                    // Completes the pop. SP ends 24 bytes higher, which matches its value before
                    // the prologue when the calls left SP unchanged.
                    uint OldSP = ctx.R13; ctx.R13 = OldSP + 24;
                    // Bit 0 of the target selects Thumb or ARM timing for the jump.
                    Scheduler.Cycles += CPUTiming.JumpCycles(Target, (Target & 1) != 0);
                    // A plain return to the caller skips this block and goes straight to the CPSR
                    // update.
                    if ((Target & ~1U) != RETURN_ADDR) {
                        // 0x020B8A9E is a jump back into this routine just after the clamp. It is
                        // handled by looping into stage 1 without redoing the prologue.
                        if ((Target & ~1U) == 0x020B8A9Eu) { resumeStage = 1; continue; }
                        // Any other target from 0x020B8A8E up to 0x020B8B2B lies inside this
                        // routine but has no entry point here, so it raises JumpError; for
                        // example, 0x020B8AA6 gives 0x18, below 0x9E. Targets below 0x020B8A8E
                        // wrap to large unsigned differences and pass the check.
                        if (((Target & ~1U) - 0x020B8A8Eu) < 0x9Eu) throw JumpError("FUN_020B8A8C", 0x020B8B2Au, Target);
                        uint OldLR = ctx.R14;
                        // Targets outside the routine go through IndirectJump, and TailJump is
                        // then given the LR from before that jump along with the caller's return
                        // address.
                        IndirectJump(ctx, Target);
                        TailJump(ctx, OldLR, RETURN_ADDR);
                    }
                           // Only CPSR bit 5, the Thumb flag, is replaced. It is copied from bit 0
                           // of the return address.
                           ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((Target & 1U) << 5), 0xFF);
                    // Reached after the CPSR update on both the plain-return and tail-jump paths;
                    // only the 0x020B8A9E case loops instead.
                    return;
                    }
                }
        }
    }
}
