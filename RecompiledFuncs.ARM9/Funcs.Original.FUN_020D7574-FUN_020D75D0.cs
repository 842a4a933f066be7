/*
 * Three Thumb routines of the ARM9 program, each run against a shared RecompContext that holds the
 * emulated registers and flags, with the stack and global words reached through Memory and
 * instruction costs charged to Scheduler.Cycles. FUN_020D7574 stores 3 to the word at 0x0227B4C0 +
 * 0x1C, passes the Thumb entry of FUN_020D759C to FUN_0200BB38, and returns 1 if that call yields
 * 2; otherwise it calls FUN_020D71AC and returns 0. FUN_020D759C and FUN_020D75D0 branch on the
 * halfword at offset 2 of the record in r0, and FUN_020D759C passes the Thumb entry of
 * FUN_020D75D0 to FUN_0200B5C8. Every routine uses the same frame: resume dispatch, event check, a
 * push of r3 and lr, the body, then a pop. That pop's return address selects a plain return, a
 * jump to an internal label, an error or an indirect jump.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

#pragma warning disable CS8625 // Cannot convert null literal to non-nullable reference type.
#pragma warning disable CS8600

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Saves r3 and lr, then writes 3 to offset 0x1C of the fixed base 0x0227B4C0. It calls
        /// FUN_0200BB38 with r0 set to the Thumb entry of FUN_020D759C. It returns r0 = 1 when that
        /// call gives 2, and otherwise calls FUN_020D71AC and returns r0 = 0. Results travel only
        /// through the emulated r0.
        /// </summary>
        public static unsafe void FUN_020D7574(RecompContext ctx) {
            Recomp.NoteEntry(0x020D7574u); //FUN_020d7574
            // tail is the caller's return address with the Thumb bit cleared. Each epilogue
            // compares the popped lr against it to tell a normal return from any other transfer.
            uint tail = ctx.R14 & ~1u;
            // While the runtime restores a call stack, execution re-enters after the matching call
            // instead of at the top. This skips the prologue and push and reuses the frame already
            // on the emulated stack.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020D7582u)) { goto LBL_0200a; }
                if (Recomp.TakePendingResume(0x020D758Au)) { goto LBL_0200e; }
                if (Recomp.TakePendingResume(0x020D758Eu)) { goto LBL_02012; }
            }
            // The block's fetch cost is charged before any of its work, so the event check below
            // sees the updated count.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7560u, 6, true) + CPUTiming.FetchCycles(0x020D7580u, 1, true);
            Recomp.NoteBlock(ctx, 0x020D7574u);
            // Once the cycle count reaches the next scheduled event, the runtime handles events
            // before this block's instructions run.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020D7574u);
            }
            // The push puts r3 at sp - 8 and lr at sp - 4, the order the pops read them back. sp
            // is lowered only after both writes.
            uint r13_9 = ctx.R13; //STMDB r13!, {r3, r14}
            uint a_10 = r13_9 - 8u;
            Memory.Write32(a_10, ctx.R3);
            Memory.Write32(a_10 + 4u, ctx.R14);
            // The two stores form one sequential burst, so the saving reported by SequentialSaving
            // is taken back off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(a_10, 2, true);
            ctx.R13 = r13_9 - 8u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7594u);
            ctx.R0 = 0x0227B4C0u; //ldr r0, [0x20d7594]
            uint val_17 = 3u; //mov r1, #3
            ctx.N = (Int32)val_17 < 0; ctx.Z = val_17 == 0;
            ctx.R1 = val_17;
            // Writes 3 to 0x0227B4C0 + 0x1C = 0x0227B4DC. FUN_020D75D0 writes 1 to the same word.
            Memory.Write32(ctx.R0 + 0x1cu, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7598u);
            // 0x020D759D is the entry of FUN_020D759C with bit 0 set, the interworking mark for
            // Thumb code. It goes to FUN_0200BB38 as its argument.
            ctx.R0 = 0x020D759Du; //ldr r0, [0x20d7598]
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BB38u, true);
            // lr gets the return point with bit 0 set so the callee comes back in Thumb state. The
            // same address is pushed as the active call so an unwind can resume at LBL_0200a.
            ctx.R14 = 0x020D7583u;
            Recomp.PushActiveCall(0x020D7582u);
                FUN_0200BB38(ctx);
            Recomp.PopActiveCall();
            // If the callee began an unwind and the runtime does not resume at this return point,
            // the method leaves at once, touching neither registers nor the stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7582u)) { return; }
        LBL_0200a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7580u, 2, true); //cmp r0, #2
            uint a_18 = ctx.R0; uint b_19 = 2u; uint r_20 = a_18 - b_19;
            // cmp r0, #2: for r0 = 2, r = 0, so Z and C are set and N and V are clear. For r0 = 1,
            // r wraps to 0xFFFFFFFF, setting N and clearing C.
            ctx.N = (Int32)r_20 < 0; ctx.Z = r_20 == 0; ctx.C = a_18 >= b_19; ctx.V = unchecked(((a_18 ^ b_19) & (a_18 ^ r_20)) >> 31 != 0);
            // A result equal to 2 branches to the path that returns 1.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D758Eu, true);
                goto LBL_02012;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7580u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D71ACu, true);
            ctx.R14 = 0x020D758Bu;
            Recomp.PushActiveCall(0x020D758Au);
                FUN_020D71AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D758Au)) { return; }
        LBL_0200e:
            Scheduler.Cycles += (Int64)1 + CPUTiming.FetchCycles(0x020D7580u, 2, true);
            // This path returns r0 = 0 after FUN_020D71AC, discarding that call's r0.
            uint val_21 = 0u; //mov r0, #0
            ctx.N = (Int32)val_21 < 0; ctx.Z = val_21 == 0;
            ctx.R0 = val_21;
            // The saved lr is popped into a local and used directly as the branch target, not
            // written back to ctx.R14.
            uint r13_22 = ctx.R13; //LDMIA r13!, {r3, r14}
            uint b_23 = r13_22;
            ctx.R3 = Memory.Read32(b_23);
            uint val_24 = Memory.Read32(b_23 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(b_23, 2, false);
            ctx.R13 = r13_22 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(val_24, (val_24 & 1u) != 0u);
            // A popped address other than tail means the stacked lr changed while the frame was
            // live, and the checks below route it.
            if ((val_24 & ~1u) != tail) {
                // 0x020D758E is LBL_02012, the only internal label this routine's epilogues
                // accept.
                if ((val_24 & ~1u) == 0x020D758Eu) { goto LBL_02012; }
                // Unsigned wrap makes this a single range test. It throws for any address from
                // 0x020D7576 to 0x020D759B (0x020D7576 + 38 = 0x020D759C) that is not a known
                // label. Addresses below the bound wrap to large values and fall through.
                if ((val_24 & ~1u) - 0x020D7576u < 38u) { throw Recomp.JumpError("FUN_020D7574", 0x020D758Cu, val_24); }
                uint lr_60 = ctx.R14;
                // Addresses outside the routine run through IndirectJump. TailJump then receives
                // the lr captured before that jump together with tail.
                Recomp.IndirectJump(ctx, val_24);
                Recomp.TailJump(ctx, lr_60, tail);
            }
            // Sets the CPSR T bit (bit 5) from bit 0 of the return address, so the caller resumes
            // in the matching ARM or Thumb state.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((val_24 & 1u) << 5), 255);
            return;
        LBL_02012:
            uint val_28;
            // The loop makes a popped address equal to this block re-run the epilogue via
            // continue, as a branch back to LBL_02012 would. break ends the loop on a normal
            // return.
            while (true) {
                // This path returns r0 = 1 and is reached when FUN_0200BB38 returned 2.
                Scheduler.Cycles += (Int64)1 + CPUTiming.FetchCycles(0x020D7580u, 2, true); //mov r0, #1
                uint val_25 = 1u;
                ctx.N = (Int32)val_25 < 0; ctx.Z = val_25 == 0;
                ctx.R0 = val_25;
                uint r13_26 = ctx.R13; //LDMIA r13!, {r3, r14}
                uint b_27 = r13_26;
                ctx.R3 = Memory.Read32(b_27);
                val_28 = Memory.Read32(b_27 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(b_27, 2, false);
                ctx.R13 = r13_26 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(val_28, (val_28 & 1u) != 0u);
                if ((val_28 & ~1u) != tail) {
                    if ((val_28 & ~1u) == 0x020D758Eu) { continue; }
                    if ((val_28 & ~1u) - 0x020D7576u < 38u) { throw Recomp.JumpError("FUN_020D7574", 0x020D7590u, val_28); }
                    uint lr_61 = ctx.R14;
                    Recomp.IndirectJump(ctx, val_28);
                    Recomp.TailJump(ctx, lr_61, tail);
                }
                break;
            }
            // Applies the same T-bit update as the first return path, using the address popped in
            // the last loop pass.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((val_28 & 1u) << 5), 255);
        }
        
        /// <summary>
        /// Takes a record pointer in r0. If the halfword at r0 + 2 is nonzero, it calls
        /// FUN_020D71AC then FUN_020D8060 and returns the second call's r0. If the halfword is
        /// zero, it calls FUN_0200B5C8 with the Thumb entry of FUN_020D75D0. A result of 2 returns
        /// r0 = 1; anything else runs FUN_020D71AC and FUN_020D8060 and returns the latter's r0.
        /// </summary>
        public static unsafe void FUN_020D759C(RecompContext ctx) {
            Recomp.NoteEntry(0x020D759C); //FUN_020d759c
            uint tail = ctx.R14 & ~1u;
            // The resume addresses cover the return points of all five calls plus the branch
            // targets 0x020D75AE, 0x020D75C0 and 0x020D75C2, so a restored stack can land on any
            // of them.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020D75A8u)) { goto LBL_0200a; }
                if (Recomp.TakePendingResume(0x020D75ACu)) { goto LBL_0200e; }
                if (Recomp.TakePendingResume(0x020D75AEu)) { goto LBL_02012; }
                if (Recomp.TakePendingResume(0x020D75B4u)) { goto LBL_02014; }
                if (Recomp.TakePendingResume(0x020D75BCu)) { goto LBL_02016; }
                if (Recomp.TakePendingResume(0x020D75C0u)) { goto LBL_02018; }
                if (Recomp.TakePendingResume(0x020D75C2u)) { goto LBL_0201a; }
                if (Recomp.TakePendingResume(0x020D75CAu)) { goto LBL_0201c; }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7580u, 2, true) + CPUTiming.FetchCycles(0x020D75A0u, 2, true);
            Recomp.NoteBlock(ctx, 0x020D759C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020D759C);
            }
            uint r13_30 = ctx.R13; //STMDB r13!, {r3, r14}
            uint a_31 = r13_30 - 8u;
            Memory.Write32(a_31, ctx.R3);
            Memory.Write32(a_31 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(a_31, 2, true);
            ctx.R13 = r13_30 - 8u;
            // The halfword at offset 2 replaces the pointer in r0. On the nonzero path that value
            // stays in r0 as FUN_020D71AC's argument.
            ctx.R0 = Loads.Halfword(ctx.R0 + 2u);
            uint a_32 = ctx.R0; uint b_33 = 0u; uint r_34 = a_32 - b_33;
            // Comparing with zero leaves r equal to r0, so C is always set, V always clear, and N
            // and Z mirror the halfword.
            ctx.N = (Int32)r_34 < 0; ctx.Z = r_34 == 0; ctx.C = a_32 >= b_33; ctx.V = unchecked(((a_32 ^ b_33) & (a_32 ^ r_34)) >> 31 != 0);
            if (ctx.Z){
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D75AEu, true);
                goto LBL_02012;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D75A0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D71ACu, true);
            ctx.R14 = 0x020D75A9u;
            Recomp.PushActiveCall(0x020D75A8u);
                FUN_020D71AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D75A8u)) { return; }
        LBL_0200a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D75A0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8060u, true);
            ctx.R14 = 0x020D75ADu;
            Recomp.PushActiveCall(0x020D75ACu);
                FUN_020D8060(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D75ACu)) { return; }
        LBL_0200e:
            Scheduler.Cycles += (Int64)1 + CPUTiming.FetchCycles(0x020D75A0u, 1, true);
            uint r13_35 = ctx.R13; //LDMIA r13!, {r3, r14}
            uint b_36 = r13_35;
            ctx.R3 = Memory.Read32(b_36);
            uint val_37 = Memory.Read32(b_36 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(b_36, 2, false);
            ctx.R13 = r13_35 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(val_37, (val_37 & 1u) != 0u);
            if ((val_37 & ~1u) != tail) {
                // A redirected return that lands on one of these internal labels continues there
                // instead of leaving the method.
                switch (val_37 & ~1u) {
                    case 0x020D75AEu: goto LBL_02012;
                    case 0x020D75C0u: goto LBL_02018;
                    case 0x020D75C2u: goto LBL_0201a;
                    case 0x020D75CAu: goto LBL_0201c;
                }
                // The range is 0x020D759E through 0x020D75CF, since 0x020D759E + 50 = 0x020D75D0,
                // the entry of FUN_020D75D0.
                if ((val_37 & ~1u) - 0x020D759Eu < 50u) { throw Recomp.JumpError("FUN_020D759C", 0x020D75ACu, val_37); }
                uint lr_62 = ctx.R14;
                Recomp.IndirectJump(ctx, val_37);
                Recomp.TailJump(ctx, lr_62, tail);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((val_37 & 1u) << 5), 255);
            return;
        LBL_02012:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D75A0u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D75CCu);
            // 0x020D75D1 is the Thumb entry of FUN_020D75D0, passed to FUN_0200B5C8 in r0.
            ctx.R0 = 0x020D75D1u; //ldr r0, [0x20d75cc]
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200B5C8u, true);
            ctx.R14 = 0x020D75B5u;
            Recomp.PushActiveCall(0x020D75B4u);
                FUN_0200B5C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D75B4u)) { return; }
        LBL_02014:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D75A0u, 2, true);
            uint val_38 = ctx.R0; uint b_39 = 2u; uint r_40 = val_38 - b_39;
            ctx.N = (Int32)r_40 < 0; ctx.Z = r_40 == 0; ctx.C = val_38 >= b_39; ctx.V = unchecked(((val_38 ^ b_39) & (val_38 ^ r_40)) >> 31 != 0);
            // A result of 2 jumps to LBL_02018, which sets r0 = 1 so the test at LBL_0201a skips
            // the FUN_020D8060 call.
            if (ctx.Z){
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D75C0u, true);
                goto LBL_02018;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D75A0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D71ACu, true);
            ctx.R14 = 0x020D75BDu;
            Recomp.PushActiveCall(0x020D75BCu);
                FUN_020D71AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D75BCu)) { return; }
        LBL_02016:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D75A0u, 2, true);
            // r0 = 0 is set without touching flags. The cmp at LBL_0201a recomputes them, so this
            // zero forces the FUN_020D8060 call.
            ctx.R0 = (uint)(0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D75C2u, true);
            goto LBL_0201a;
        LBL_02018:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D75C0u, 1, true);
            ctx.R0 = (uint)(1);
        LBL_0201a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D75C0u, 2, true); //cmp r0, #0
            uint a_41 = ctx.R0; uint b_42 = 0u; uint r_43 = a_41 - b_42;
            ctx.N = (Int32)r_43 < 0; ctx.Z = r_43 == 0; ctx.C = a_41 >= b_42; ctx.V = unchecked(((a_41 ^ b_42) & (a_41 ^ r_43)) >> 31 != 0);
            // On the paths above, only the value 1 from LBL_02018 is nonzero. It skips the call
            // and is returned unchanged.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D75CAu, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D75C0u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8060u, true);
                ctx.R14 = 0x020D75CBu;
                Recomp.PushActiveCall(0x020D75CAu);
                    FUN_020D8060(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D75CAu)) { return; }
            }
        LBL_0201c:
            uint val_46;
            // Both outcomes share this epilogue, and a popped address of 0x020D75CA loops back
            // into it.
            while (true) {
                Scheduler.Cycles += (Int64)1 + CPUTiming.FetchCycles(0x020D75C0u, 1, true);
                uint r13_44 = ctx.R13; //LDMIA r13!, {r3, r14}
                uint b_45 = r13_44;
                ctx.R3 = Memory.Read32(b_45);
                val_46 = Memory.Read32(b_45 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(b_45, 2, false);
                ctx.R13 = r13_44 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(val_46, (val_46 & 1u) != 0u);
                if ((val_46 & ~1u) != tail) {
                    switch (val_46 & ~1u) {
                        case 0x020D75AEu: goto LBL_02012;
                        case 0x020D75C0u: goto LBL_02018;
                        case 0x020D75C2u: goto LBL_0201a;
                        // continue re-runs this epilogue, the same as jumping to LBL_0201c.
                        case 0x020D75CAu: continue;
                    }
                    // A throw here names the call site 0x020D75CA, which the first epilogue's
                    // check does not use.
                    if ((val_46 & ~1u) - 0x020D759Eu < 50u) { throw Recomp.JumpError("FUN_020D759C", 0x020D75CAu, val_46); }
                    uint lr_63 = ctx.R14;
                    Recomp.IndirectJump(ctx, val_46);
                    Recomp.TailJump(ctx, lr_63, tail);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((val_46 & 1u) << 5), 255);
        }
        
        /// <summary>
        /// If the halfword at r0 + 2 is nonzero, it calls FUN_020D71AC and returns that call's r0.
        /// If it is zero, it writes 1 to the word at 0x0227B4C0 + 0x1C and returns with r0 still
        /// holding 0x0227B4C0.
        /// </summary>
        public static unsafe void FUN_020D75D0(RecompContext ctx) {
            Recomp.NoteEntry(0x020D75D0); //FUN_020d75d0
            uint tail = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020D75DCu)) { goto LBL_0200a; }
                if (Recomp.TakePendingResume(0x020D75DEu)) { goto LBL_0200e; }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D75C0u, 4, true);
            Recomp.NoteBlock(ctx, 0x020D75D0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020D75D0);
            }
            uint r13_47 = ctx.R13; //STMDB r13!, {r3, r14}
            uint a_48 = r13_47 - 8u;
            Memory.Write32(a_48, ctx.R3);
            Memory.Write32(a_48 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(a_48, 2, true);
            ctx.R13 = r13_47 - 8u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 2u);
            uint a_49 = ctx.R0; uint b_50 = 0u; uint r_51 = a_49 - b_50;
            ctx.N = (Int32)r_51 < 0; ctx.Z = r_51 == 0; ctx.C = a_49 >= b_50; ctx.V = unchecked(((a_49 ^ b_50) & (a_49 ^ r_51)) >> 31 != 0);
            // A zero halfword goes straight to the store-and-return block at LBL_0200e, skipping
            // the call.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D75DEu, true);
                goto LBL_0200e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D75C0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D71ACu, true);
            ctx.R14 = 0x020D75DDu;
            Recomp.PushActiveCall(0x020D75DCu);
                FUN_020D71AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D75DCu)) { return; }
        LBL_0200a:
            Scheduler.Cycles += (Int64)1 + CPUTiming.FetchCycles(0x020D75C0u, 1, true);
            uint r13_52 = ctx.R13; //LDMIA r13!, {r3, r14}
            uint b_53 = r13_52;
            ctx.R3 = Memory.Read32(b_53);
            uint val_54 = Memory.Read32(b_53 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(b_53, 2, false);
            ctx.R13 = r13_52 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(val_54, (val_54 & 1u) != 0u);
            if ((val_54 & ~1u) != tail) {
                if ((val_54 & ~1u) == 0x020D75DEu) { goto LBL_0200e; }
                // The range is 0x020D75D2 through 0x020D75EB, since 0x020D75D2 + 26 = 0x020D75EC.
                if ((val_54 & ~1u) - 0x020D75D2u < 26u) { throw Recomp.JumpError("FUN_020D75D0", 0x020D75DCu, val_54); }
                uint lr_64 = ctx.R14;
                Recomp.IndirectJump(ctx, val_54);
                Recomp.TailJump(ctx, lr_64, tail);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((val_54 & 1u) << 5), 255);
            return;
        LBL_0200e:
            uint val_58;
            while (true) {
                // Writes 1 to the word that FUN_020D7574 sets to 3, then pops. The continue below
                // repeats the store as well as the pop.
                Scheduler.Cycles += (Int64)1 + CPUTiming.FetchCycles(0x020D75C0u, 1, true) + CPUTiming.FetchCycles(0x020D75E0u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D75E8u);
                ctx.R0 = 0x0227B4C0u; //ldr r0, [0x20d75e8]
                uint val_55 = 1u; //mov r1, #1
                ctx.N = (Int32)val_55 < 0; ctx.Z = val_55 == 0;
                ctx.R1 = val_55;
                Memory.Write32(ctx.R0 + 0x1cu, ctx.R1);
                uint r13_56 = ctx.R13; //LDMIA r13!, {r3, r14}
                uint b_57 = r13_56;
                ctx.R3 = Memory.Read32(b_57);
                val_58 = Memory.Read32(b_57 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(b_57, 2, false);
                ctx.R13 = r13_56 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(val_58, (val_58 & 1u) != 0u);
                if ((val_58 & ~1u) != tail) {
                    if ((val_58 & ~1u) == 0x020D75DEu) { continue; }
                    if ((val_58 & ~1u) - 0x020D75D2u < 26u) { throw Recomp.JumpError("FUN_020D75D0", 0x020D75E4u, val_58); }
                    uint lr_65 = ctx.R14;
                    Recomp.IndirectJump(ctx, val_58);
                    Recomp.TailJump(ctx, lr_65, tail);
                }
                break;
            }
            // r0 keeps the base 0x0227B4C0 loaded above, because nothing after the store
            // overwrites it.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((val_58 & 1u) << 5), 255);
        }
    }
}

#pragma warning restore CS8625
#pragma warning restore CS8600
