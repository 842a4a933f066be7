/*
 * Four Thumb routines run against a RecompContext, and all of them use the same frame. Each pushes
 * R4 and the return address, keeps the incoming R0 in R4, makes one or two calls, then puts R4
 * back in R0 and pops the return address. They differ only in the work in between: one stores a
 * constant through the pointer in R0, two clear a word at a fixed address, and two make a second
 * call that receives the kept value. Each call is bracketed by PushActiveCall and PopActiveCall.
 * The pending-resume checks let a routine be re-entered just after a call, skipping the steps
 * already done. Cycle costs go into Scheduler.Cycles block by block, and events are handled once
 * the count reaches Scheduler.NextEvent.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original
    {
        /// <summary>
        /// Takes a pointer in R0 and stores 0x020FFEB4 at it. It then calls FUN_020621B0 with R0
        /// unchanged and R1 holding that constant, and returns the same pointer in R0.
        /// </summary>
        public static void FUN_02068B28(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02068B28);
            // This is the entry return address with bit 0 (the Thumb flag) cleared. The epilogue
            // compares the popped address against it to tell an ordinary return from a redirected
            // one.
            var __LRBits_02068B28 = ctx.R14 & ~1u;
            // A pending resume at 0x02068B34, the point just after the call, skips everything up
            // to and including the call. HasPendingResume is tested first, so TakePendingResume
            // runs only when a resume is waiting.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02068B34))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02068B20, 6, true);
                Recomp.NoteBlock(ctx, 0x02068B28u);
                // Events are serviced before any stack or memory write of the block, once the
                // cycle count reaches the next scheduled event.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x02068B28);
                }
                // Writes R4 at R13 - 8 and R14 at R13 - 4, then lowers R13 by 8. The epilogue
                // reads both back from the same offsets.
                var r13_val_0 = ctx.R13;
                var r13_addr_7 = r13_val_0 - 8;
                Memory.Write32(r13_addr_7, ctx.R4);
                Memory.Write32(r13_addr_7 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_addr_7, 2, true);
                ctx.R13 = r13_val_0 - 8;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02068B38);
                ctx.R1 = 0x020FFEB4;
                // Sets R4 = R0 + 0 with flags. N and Z follow the value, while C and V always come
                // out false, because the result equals the source and the immediate is 0. For R0 =
                // 0x80000000, N is set and Z, C and V are clear.
                var src_subject_9 = ctx.R0;
                var imm_11 = 0u;
                var res_13 = src_subject_9 + imm_11;
                ctx.N = (int)res_13 < 0;
                ctx.Z = res_13 == 0;
                ctx.C = res_13 < src_subject_9;
                ctx.V = (int)((uint)(src_subject_9 ^ res_13) & (imm_11 ^ res_13)) < 0;
                ctx.R4 = res_13;
                // The constant goes through the pointer the caller passed in R0, so R0 must
                // address writable memory.
                Memory.Write32(ctx.R4, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020621B0, true);
                // The return address is 0x02068B34 with bit 0 set, so returning to it continues in
                // Thumb state. It matches the call site given to PushActiveCall and the address
                // the resume check looks for.
                ctx.R14 = 0x02068B35;
                Recomp.PushActiveCall(0x02068B34);
                FUN_020621B0(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding, execution continues here only when TryResumeAt
                // accepts this call site. Otherwise the function returns at once without popping
                // R4 or the saved return address.
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x02068B34)) return;
                }
            }
            // Both the normal path and a resume at 0x02068B34 arrive here. Code from here on
            // relies on R4 and R13 in ctx still holding the values set before the call.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02068B20, 2, true);
            // Copies R4 back into R0, so the routine returns its pointer argument. This relies on
            // FUN_020621B0 leaving R4 as it found it, as the ARM procedure call standard requires.
            var src_subject_12 = ctx.R4;
            var imm_14 = 0u;
            var res_16 = src_subject_12 + imm_14;
            ctx.N = (int)res_16 < 0;
            ctx.Z = res_16 == 0;
            ctx.C = res_16 < src_subject_12;
            ctx.V = (int)((uint)(src_subject_12 ^ res_16) & (imm_14 ^ res_16)) < 0;
            ctx.R0 = res_16;
            var r13_val_31 = ctx.R13;
            var r13_addr_32 = r13_val_31;
            // Pops the saved R4 and the return address, releasing the 8-byte frame.
            ctx.R4 = Memory.Read32(r13_addr_32);
            var r14_tmp_34 = Memory.Read32(r13_addr_32 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_addr_32, 2, false);
            ctx.R13 = r13_val_31 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_tmp_34, (r14_tmp_34 & 1) != 0);
            // A popped address equal to the entry one is an ordinary return and falls through to
            // the CPSR update.
            if (((uint)r14_tmp_34 & ~1u) != __LRBits_02068B28)
            {
                // This unsigned range check makes addresses 0x02068B2A through 0x02068B3B, inside
                // this routine's own body, raise a jump error. For 0x02068B30, 0x30 - 0x2A = 6 <
                // 18, so it throws. An address below 0x02068B2A wraps to a huge value and goes on
                // to the indirect jump.
                if ((((uint)r14_tmp_34 & ~1u) - 0x02068B2A) < 18)
                {
                    throw Recomp.JumpError(nameof(FUN_02068B28), 0x02068B36, r14_tmp_34);
                }
                {
                    // Any other address is followed through IndirectJump. TailJump is then given
                    // the R14 held before that jump along with the entry address bits.
                    var __LR_tmp_33 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_tmp_34);
                    Recomp.TailJump(ctx, __LR_tmp_33, __LRBits_02068B28);
                }
            }
            // Copies bit 0 of the return address into the T bit (0x20) of CPSR. For example, the
            // return address ending in 1 gives 1 << 5 = 0x20, so Thumb state is set.
            ctx.WriteCPSR((ctx.CPSR & unchecked((uint)~0x00000020)) | (r14_tmp_34 & 0x01) << 5, 0xFF);
        }
        
        
        /// <summary>
        /// Keeps R0 in R4 and clears the word at 0x0219C078 + 84 = 0x0219C0CC. It then calls
        /// FUN_020250AC, passes the kept value in R0 to FUN_0205799C, and returns that value in R0.
        /// </summary>
        public static void FUN_02068B3C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02068B3C);
            var __LRBits_02068B3C = ctx.R14 & ~1u;
            // Stage 0 runs from the prologue, stage 1 resumes after the first call (0x02068B4A),
            // and stage 2 resumes after the second (0x02068B50). A pending resume matching neither
            // address leaves the stage at 0.
            var resumeStage = 0;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02068B4A))
                {
                    resumeStage = 1;
                }
                else if (Recomp.TakePendingResume(0x02068B50))
                {
                    resumeStage = 2;
                }
            }
            if (resumeStage == 0)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02068B20, 2, true) + CPUTiming.FetchCycles(0x02068B40, 5, true);
                Recomp.NoteBlock(ctx, 0x02068B3Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x02068B3C);
                }
                var r13_val_10 = ctx.R13;
                var r13_addr_18 = r13_val_10 - 8;
                Memory.Write32(r13_addr_18, ctx.R4);
                Memory.Write32(r13_addr_18 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_addr_18, 2, true);
                ctx.R13 = r13_val_10 - 8;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02068B54);
                ctx.R1 = 0x0219C078;
                ctx.R2 = 0;
                var src_subject_32 = ctx.R0;
                var imm_34 = 0u;
                var res_36 = src_subject_32 + imm_34;
                ctx.N = (int)res_36 < 0;
                ctx.Z = res_36 == 0;
                ctx.C = res_36 < src_subject_32;
                ctx.V = (int)((uint)(src_subject_32 ^ res_36) & (imm_34 ^ res_36)) < 0;
                ctx.R4 = res_36;
                // Writes zero to 0x0219C0CC. R1 and R2 still hold the base and zero when
                // FUN_020250AC is called.
                Memory.Write32((ctx.R1 + 84), ctx.R2);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020250AC, true);
                ctx.R14 = 0x02068B4B;
                Recomp.PushActiveCall(0x02068B4A);
                FUN_020250AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x02068B4A)) return;
                }
            }
            // Runs after the first call on stage 0 and directly on stage 1. R0 is reloaded from R4
            // because the ARM call convention does not preserve R0 across FUN_020250AC.
            if (resumeStage <= 1)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02068B40, 3, true);
                var src_subject_39 = ctx.R4;
                var imm_41 = 0u;
                var res_43 = src_subject_39 + imm_41;
                ctx.N = (int)res_43 < 0;
                ctx.Z = res_43 == 0;
                ctx.C = res_43 < src_subject_39;
                ctx.V = (int)((uint)(src_subject_39 ^ res_43) & (imm_41 ^ res_43)) < 0;
                ctx.R0 = res_43;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
                ctx.R14 = 0x02068B51;
                Recomp.PushActiveCall(0x02068B50);
                FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x02068B50)) return;
                }
            }
            // Stage 2 starts here. R0 again gets the kept value, so the routine returns its
            // argument rather than the result of FUN_0205799C.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02068B40, 2, true);
            var src_subject_52 = ctx.R4;
            var imm_54 = 0u;
            var res_56 = src_subject_52 + imm_54;
            ctx.N = (int)res_56 < 0;
            ctx.Z = res_56 == 0;
            ctx.C = res_56 < src_subject_52;
            ctx.V = (int)((uint)(src_subject_52 ^ res_56) & (imm_54 ^ res_56)) < 0;
            ctx.R0 = res_56;
            var r13_val_71 = ctx.R13;
            var r13_addr_72 = r13_val_71;
            ctx.R4 = Memory.Read32(r13_addr_72);
            var r14_tmp_74 = Memory.Read32(r13_addr_72 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_addr_72, 2, false);
            ctx.R13 = r13_val_71 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_tmp_74, (r14_tmp_74 & 1) != 0);
            if (((uint)r14_tmp_74 & ~1u) != __LRBits_02068B3C)
            {
                // Since 0x3E + 26 = 0x58, addresses 0x02068B3E through 0x02068B57 count as inside
                // this routine and throw.
                if ((((uint)r14_tmp_74 & ~1u) - 0x02068B3E) < 26)
                {
                    throw Recomp.JumpError(nameof(FUN_02068B3C), 0x02068B52, r14_tmp_74);
                }
                {
                    var __LR_tmp_73 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_tmp_74);
                    Recomp.TailJump(ctx, __LR_tmp_73, __LRBits_02068B3C);
                }
            }
            // As in FUN_02068B28, the T bit follows bit 0 of the popped address.
            ctx.WriteCPSR((ctx.CPSR & unchecked((uint)~0x00000020)) | (r14_tmp_74 & 0x01) << 5, 0xFF);
        }
        
        /// <summary>
        /// Clears 0x0219C0CC and calls FUN_020250AC, as in the first stage of FUN_02068B3C. It
        /// stops there and returns its R0 argument unchanged in R0.
        /// </summary>
        public static void FUN_02068B58(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02068B58);
            var __LRBits_02068B58 = ctx.R14 & ~1u;
            // With only one call there is a single resume point at 0x02068B66, so no stage counter
            // is needed.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02068B66))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02068B40, 4, true) + CPUTiming.FetchCycles(0x02068B60, 3, true);
                Recomp.NoteBlock(ctx, 0x02068B58u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x02068B58);
                }
                var r13_val_10 = ctx.R13;
                var r13_addr_20 = r13_val_10 - 8;
                Memory.Write32(r13_addr_20, ctx.R4);
                Memory.Write32(r13_addr_20 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_addr_20, 2, true);
                ctx.R13 = r13_val_10 - 8;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02068B6C);
                ctx.R1 = 0x0219C078;
                ctx.R2 = 0;
                var src_subject_34 = ctx.R0;
                var imm_36 = 0u;
                var res_38 = src_subject_34 + imm_36;
                ctx.N = (int)res_38 < 0;
                ctx.Z = res_38 == 0;
                ctx.C = res_38 < src_subject_34;
                ctx.V = (int)((uint)(src_subject_34 ^ res_38) & (imm_36 ^ res_38)) < 0;
                ctx.R4 = res_38;
                Memory.Write32((ctx.R1 + 84), ctx.R2);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020250AC, true);
                // The return address is 0x02068B66 with bit 0 set, which is the address the resume
                // check at entry matches.
                ctx.R14 = 0x02068B67;
                Recomp.PushActiveCall(0x02068B66);
                FUN_020250AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x02068B66)) return;
                }
            }
            // Reached both after the call and on a resume, relying on R4 and R13 in ctx being set
            // from before the call.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02068B60, 2, true);
            var src_subject_41 = ctx.R4;
            var imm_43 = 0u;
            var res_45 = src_subject_41 + imm_43;
            ctx.N = (int)res_45 < 0;
            ctx.Z = res_45 == 0;
            ctx.C = res_45 < src_subject_41;
            ctx.V = (int)((uint)(src_subject_41 ^ res_45) & (imm_43 ^ res_45)) < 0;
            ctx.R0 = res_45;
            var r13_val_54 = ctx.R13;
            var r13_addr_55 = r13_val_54;
            ctx.R4 = Memory.Read32(r13_addr_55);
            var r14_tmp_57 = Memory.Read32(r13_addr_55 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_addr_55, 2, false);
            ctx.R13 = r13_val_54 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_tmp_57, (r14_tmp_57 & 1) != 0);
            if (((uint)r14_tmp_57 & ~1u) != __LRBits_02068B58)
            {
                // Since 0x5A + 22 = 0x70, addresses 0x02068B5A through 0x02068B6F throw as jumps
                // into this routine.
                if ((((uint)r14_tmp_57 & ~1u) - 0x02068B5A) < 22)
                {
                    throw Recomp.JumpError(nameof(FUN_02068B58), 0x02068B68, r14_tmp_57);
                }
                {
                    var __LR_tmp_56 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_tmp_57);
                    Recomp.TailJump(ctx, __LR_tmp_56, __LRBits_02068B58);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & unchecked((uint)~0x00000020)) | (r14_tmp_57 & 0x01) << 5, 0xFF);
        }
        
        
        /// <summary>
        /// Calls FUN_020250AC with R0 untouched, then FUN_0205799C with the kept R0, and returns
        /// that kept value. Unlike FUN_02068B3C, it writes no memory besides its stack frame.
        /// </summary>
        public static void FUN_02068B70(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02068B70);
            var __LRBits_02068B70 = ctx.R14 & ~1u;
            // The stage numbering matches FUN_02068B3C, with resume points at 0x02068B78 and
            // 0x02068B7E.
            var resumeStage = 0;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02068B78))
                {
                    resumeStage = 1;
                }
                else if (Recomp.TakePendingResume(0x02068B7E))
                {
                    resumeStage = 2;
                }
            }
            if (resumeStage == 0)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02068B60, 4, true);
                Recomp.NoteBlock(ctx, 0x02068B70u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x02068B70);
                }
                var r13_val_9 = ctx.R13;
                var r13_addr_15 = r13_val_9 - 8;
                Memory.Write32(r13_addr_15, ctx.R4);
                Memory.Write32(r13_addr_15 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_addr_15, 2, true);
                ctx.R13 = r13_val_9 - 8;
                // No literal load comes before this copy, so FUN_020250AC receives only R0 from
                // this routine's own setup.
                var src_subject_25 = ctx.R0;
                var imm_27 = 0u;
                var res_29 = src_subject_25 + imm_27;
                ctx.N = (int)res_29 < 0;
                ctx.Z = res_29 == 0;
                ctx.C = res_29 < src_subject_25;
                ctx.V = (int)((uint)(src_subject_25 ^ res_29) & (imm_27 ^ res_29)) < 0;
                ctx.R4 = res_29;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020250AC, true);
                ctx.R14 = 0x02068B79;
                Recomp.PushActiveCall(0x02068B78);
                FUN_020250AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x02068B78)) return;
                }
            }
            // Stage 1 enters here with R4 still holding the argument saved before the first call.
            if (resumeStage <= 1)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02068B60, 3, true);
                var src_subject_33 = ctx.R4;
                var imm_35 = 0u;
                var res_37 = src_subject_33 + imm_35;
                ctx.N = (int)res_37 < 0;
                ctx.Z = res_37 == 0;
                ctx.C = res_37 < src_subject_33;
                ctx.V = (int)((uint)(src_subject_33 ^ res_37) & (imm_35 ^ res_37)) < 0;
                ctx.R0 = res_37;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
                ctx.R14 = 0x02068B7F;
                Recomp.PushActiveCall(0x02068B7E);
                FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x02068B7E)) return;
                }
            }
            // Stage 2 enters here, and R0 is restored from R4 so the argument, not a callee
            // result, is returned.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02068B60, 1, true) + CPUTiming.FetchCycles(0x02068B80, 1, true);
            var src_subject_45 = ctx.R4;
            var imm_47 = 0u;
            var res_49 = src_subject_45 + imm_47;
            ctx.N = (int)res_49 < 0;
            ctx.Z = res_49 == 0;
            ctx.C = res_49 < src_subject_45;
            ctx.V = (int)((uint)(src_subject_45 ^ res_49) & (imm_47 ^ res_49)) < 0;
            ctx.R0 = res_49;
            var r13_val_57 = ctx.R13;
            var r13_addr_58 = r13_val_57;
            ctx.R4 = Memory.Read32(r13_addr_58);
            var r14_tmp_60 = Memory.Read32(r13_addr_58 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_addr_58, 2, false);
            ctx.R13 = r13_val_57 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_tmp_60, (r14_tmp_60 & 1) != 0);
            if (((uint)r14_tmp_60 & ~1u) != __LRBits_02068B70)
            {
                // Since 0x72 + 16 = 0x82, addresses 0x02068B72 through 0x02068B81 throw as jumps
                // into this routine.
                if ((((uint)r14_tmp_60 & ~1u) - 0x02068B72) < 16)
                {
                    throw Recomp.JumpError(nameof(FUN_02068B70), 0x02068B80, r14_tmp_60);
                }
                {
                    var __LR_tmp_59 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_tmp_60);
                    Recomp.TailJump(ctx, __LR_tmp_59, __LRBits_02068B70);
                }
            }
            // An even popped address such as 0x02000000 clears the T bit, switching to ARM state.
            // An odd one sets it.
            ctx.WriteCPSR((ctx.CPSR & unchecked((uint)~0x00000020)) | (r14_tmp_60 & 0x01) << 5, 0xFF);
        }
    }
}
