/*
 * Two Thumb routines that share a RecompContext, emulated memory and the ARM9 scheduler's cycle
 * count. FUN_02036E28 keeps its argument and calls FUN_020A532C. It builds a 16-byte record on the
 * stack from the result and the argument and passes the record's address to FUN_02032CE4. It then
 * branches on the record's first word before calling FUN_02036E04 with R1 = 0. FUN_02036E04 picks
 * 0x40 or 0xFFFFFFC0 from R1, passes it to FUN_02026998, fills two words of the block FUN_02026E04
 * returns, and returns the first call's result. Both share one layout: resume dispatch at entry,
 * cycle charging per block, a register push and pop, and a check of the popped address against the
 * caller's R14.
 */
using System;
using System.Numerics;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// R1 acts as a selector: zero gives 0x40 and any other value gives ~63 = 0xFFFFFFC0 (-64),
        /// which goes to FUN_02026998. That call's result is kept in R4 while FUN_02026E04 runs.
        /// The block FUN_02026E04 returns gets 64 at offset 0 and 1 at offset 4, and R0 = R4 is
        /// returned. R4 and the link value live on an 8-byte frame.
        /// </summary>
        public static void FUN_02036E04(RecompContext ctx) {
            Recomp.NoteEntry(0x02036E04u);
            // _rf_ret is the caller's return address with the Thumb bit cleared. The exit compares
            // the popped address against it to choose between a plain return and a jump.
            uint _rf_ret = ctx.R14 & ~1u;
            // With a resume pending, execution re-enters at one of the listed addresses and skips
            // the prologue and the entry cycle charge.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02036E10u)) goto L_02036E10;
                if (Recomp.TakePendingResume(0x02036E12u)) goto L_02036E12;
                if (Recomp.TakePendingResume(0x02036E16u)) goto L_02036E16;
                if (Recomp.TakePendingResume(0x02036E1Cu)) goto L_02036E1C;
            }
            // Charges the first block's fetch cost. When the running count reaches the scheduler's
            // NextEvent, it lets Recomp.HandleEvents run so that timed events interleave with
            // guest code.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02036E00u, 3, true);
            Recomp.NoteBlock(ctx, 0x02036E04u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02036E04u);
            // Stores R4 at SP-8 and R14 at SP-4, then lowers SP by 8. The charge is reduced
            // because the two stores are sequential.
            uint _v_13 = ctx.R13;
            uint _v_15 = _v_13 - 8u;
            NTRModern.ARM9.Memory.Write32(_v_15, ctx.R4);
            NTRModern.ARM9.Memory.Write32(_v_15 + 4, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_v_15, 2, true);
            ctx.R13 = _v_13 - 8u;
            // cmp r1, #0
            uint _v_17 = ctx.R1;
            // Only Z, C and V are set. Both paths set N again, with the mvn or the movs, before
            // anything can read it.
            uint _v_18 = 0u;
            uint _v_19 = _v_17 - _v_18;
            ctx.Z = _v_19 == 0;
            ctx.C = _v_17 >= _v_18;
            ctx.V = (int)((_v_17 ^ _v_18) & (_v_17 ^ _v_19)) < 0;

            // beq 0x02036E10
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02036E10u, true);
                goto L_02036E10;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02036E00u, 3, true);
            // mvn of 63 gives 0xFFFFFFC0, so N = 1 and Z = 0. This is the value for a non-zero R1.
            ctx.R0 = 63u;
            uint _v_22 = ~ctx.R0;
            ctx.N = (int)_v_22 < 0;
            ctx.Z = _v_22 == 0;
            ctx.R0 = _v_22;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02036E12u, true);
            goto L_02036E12;
        L_02036E10:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02036E00u, 1, true);
            // Zero-R1 path: R0 = 0x40, with N and Z both cleared.
            uint _v_23 = 0x40u;
            ctx.N = (int)_v_23 < 0;
            ctx.Z = _v_23 == 0;
            ctx.R0 = _v_23;
        L_02036E12:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02036E00u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
            // R14 gets the return site with bit 0 set to mark Thumb. PushActiveCall gets the same
            // site with the bit clear.
            ctx.R14 = 0x02036E17u;
            Recomp.PushActiveCall(0x02036E16u);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            // If the callee ended in an unwind and this site cannot take the resume, the function
            // returns at once without popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036E16u)) return;
        L_02036E16:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02036E00u, 3, true);
            // Copies FUN_02026998's result into R4, which is the value returned at the end. Adding
            // zero leaves C and V clear.
            uint _v_24 = ctx.R0;
            uint _v_25 = 0u;
            uint _v_26 = _v_24 + _v_25;
            ctx.N = (int)_v_26 < 0;
            ctx.Z = _v_26 == 0;
            ctx.C = _v_26 < _v_24;
            ctx.V = (int)((_v_24 ^ _v_26) & (_v_25 ^ _v_26)) < 0;
            ctx.R4 = _v_26;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04u, true);
            ctx.R14 = 0x02036E1Du;
            Recomp.PushActiveCall(0x02036E1Cu);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036E1Cu)) return;
        L_02036E1C:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02036E00u, 2, true) + CPUTiming.FetchCycles(0x02036E20u, 4, true);
            // mov r1, #0x40
            ctx.R1 = 64u;
            // R0 is FUN_02026E04's return value, used here as an address.
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4, ctx.R1);
            // adds r0, r4, #0
            uint _v_27 = ctx.R4;
            uint _v_28 = 0u;
            uint _v_29 = _v_27 + _v_28;
            ctx.N = (int)_v_29 < 0;
            ctx.Z = _v_29 == 0;
            ctx.C = _v_29 < _v_27;
            ctx.V = (int)((_v_27 ^ _v_29) & (_v_28 ^ _v_29)) < 0;
            ctx.R0 = _v_29;
            // Pops R4 and the return address, and SP goes back to its entry value.
            uint _v_30 = ctx.R13;
            uint _v_31 = _v_30;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(_v_31);
            uint _v_32 = NTRModern.ARM9.Memory.Read32(_v_31 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_v_31, 2, false);
            ctx.R13 = _v_30 + 8u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_v_32, (_v_32 & 1u) != 0);
            // A popped address other than the caller's is treated as a jump. L_02036E10 and
            // L_02036E12 are entered directly. Any other address from 0x02036E06 to 0x02036E27
            // raises a JumpError. Anything else goes through IndirectJump, then TailJump with the
            // R14 read before it.
            if ((_v_32 & ~1u) != _rf_ret) {
                switch (_v_32 & ~1u) {
                    case 0x02036E10u: goto L_02036E10;
                    case 0x02036E12u: goto L_02036E12;
                    default: break;
                }
                if ((_v_32 & ~1u) - 0x02036E06u < 34) throw Recomp.JumpError("FUN_02036E04", 0x02036E26u, _v_32);
                uint _v_33 = ctx.R14;
                Recomp.IndirectJump(ctx, _v_32);
                Recomp.TailJump(ctx, _v_33, _rf_ret);
            }
            // Copies bit 0 of the return address into the CPSR Thumb bit (0x20) on a normal return.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_v_32 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Takes one argument in R0 and keeps it in R5. Its locals form a 16-byte record laid out
        /// as [FUN_020A532C result, arg, result, arg]. The word at SP, as it stands after
        /// FUN_02032CE4, selects the path that comes before FUN_02036E04. If that call returns
        /// non-zero, FUN_020BF4B8 runs. The epilogue sets R0 to 0.
        /// </summary>
        public static void FUN_02036E28(RecompContext ctx) {
            Recomp.NoteEntry(0x02036E28u);
            uint _rf_ret = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02036E32u)) goto L_02036E32;
                if (Recomp.TakePendingResume(0x02036E44u)) goto L_02036E44;
                if (Recomp.TakePendingResume(0x02036E50u)) goto L_02036E50;
                if (Recomp.TakePendingResume(0x02036E5Cu)) goto L_02036E5C;
                if (Recomp.TakePendingResume(0x02036E60u)) goto L_02036E60;
                if (Recomp.TakePendingResume(0x02036E64u)) goto L_02036E64;
                if (Recomp.TakePendingResume(0x02036E6Cu)) goto L_02036E6C;
                if (Recomp.TakePendingResume(0x02036E76u)) goto L_02036E76;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02036E20u, 5, true);
            Recomp.NoteBlock(ctx, 0x02036E28u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02036E28u);
            // Pushes R3, R4, R5 and R14 with R3 lowest, then reserves 16 more bytes of locals. SP
            // ends 32 bytes below its entry value.
            uint _v_37 = ctx.R13;
            uint _v_39 = _v_37 - 16u;
            NTRModern.ARM9.Memory.Write32(_v_39, ctx.R3);
            NTRModern.ARM9.Memory.Write32(_v_39 + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(_v_39 + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(_v_39 + 12, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_v_39, 4, true);
            ctx.R13 = _v_37 - 16u;
            // sub sp, #0x10
            ctx.R13 = ctx.R13 - 16u;
            // adds r5, r0, #0
            uint _v_45 = ctx.R0;
            uint _v_46 = 0u;
            uint _v_47 = _v_45 + _v_46;
            ctx.N = (int)_v_47 < 0;
            ctx.Z = _v_47 == 0;
            ctx.C = _v_47 < _v_45;
            ctx.V = (int)((_v_45 ^ _v_47) & (_v_46 ^ _v_47)) < 0;
            ctx.R5 = _v_47;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532Cu, true);
            ctx.R14 = 0x02036E33u;
            Recomp.PushActiveCall(0x02036E32u);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036E32u)) return;
        L_02036E32:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02036E20u, 7, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02036E40u, 2, true);
            // R4 holds the record's address. FUN_02032CE4 receives it as its pointer argument, and
            // so does FUN_02032D04 later.
            ctx.R4 = ctx.R13;
            // str r0, [sp, #8]
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R0);
            // str r0, [sp]
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            // adds r0, r4, #0
            uint _v_49 = ctx.R4;
            // N and Z are not set here, because the movs r1 right after sets them.
            uint _v_50 = 0u;
            uint _v_51 = _v_49 + _v_50;
            ctx.C = _v_51 < _v_49;
            ctx.V = (int)((_v_49 ^ _v_51) & (_v_50 ^ _v_51)) < 0;
            ctx.R0 = _v_51;
            // movs r1, #0
            uint _v_52 = 0u;
            ctx.N = (int)_v_52 < 0;
            ctx.Z = _v_52 == 0;
            ctx.R1 = _v_52;
            // str r5, [sp, #0xc]
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, ctx.R5);
            // str r5, [sp, #4]
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R5);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02032CE4u, true);
            ctx.R14 = 0x02036E45u;
            Recomp.PushActiveCall(0x02036E44u);
            Funcs.FUN_02032CE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036E44u)) return;
        L_02036E44:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02036E40u, 5, true);
            // R5 now holds FUN_02032CE4's result and is later passed as R1 to FUN_020BF4B8. The
            // argument remains only in the record, at SP+4 and SP+12.
            ctx.R5 = ctx.R0;
            // ldr r0, [sp]
            ctx.R0 = Word(ctx.R13);
            // The word minus one picks the branch. A stored 2 gives 1 and goes to the FUN_02034900
            // call. A stored 3 gives 2 and tries FUN_02032D04. A stored 0 wraps to 0xFFFFFFFF and,
            // like every other value, skips to the FUN_02036E04 call.
            ctx.R0 = ctx.R0 - 1u;
            // cmp r0, #1
            uint _v_55 = ctx.R0;
            uint _v_56 = 1u;
            uint _v_57 = _v_55 - _v_56;
            ctx.N = (int)_v_57 < 0;
            ctx.Z = _v_57 == 0;
            ctx.C = _v_55 >= _v_56;
            ctx.V = (int)((_v_55 ^ _v_56) & (_v_55 ^ _v_57)) < 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02036E50u, true);
                goto L_02036E50;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02036E40u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02036E60u, true);
            goto L_02036E60;
        L_02036E50:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02036E40u, 2, true);
            // N is skipped because every path after this compare sets it again.
            uint _v_58 = ctx.R0;
            uint _v_59 = 2u;
            uint _v_60 = _v_58 - _v_59;
            ctx.Z = _v_60 == 0;
            ctx.C = _v_58 >= _v_59;
            ctx.V = (int)((_v_58 ^ _v_59) & (_v_58 ^ _v_60)) < 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02036E64u, true);
                goto L_02036E64;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02036E40u, 4, true);
            // adds r0, r4, #0
            uint _v_61 = ctx.R4;
            uint _v_62 = 0u;
            uint _v_63 = _v_61 + _v_62;
            ctx.C = _v_63 < _v_61;
            ctx.V = (int)((_v_61 ^ _v_63) & (_v_62 ^ _v_63)) < 0;
            ctx.R0 = _v_63;
            // movs r1, #1
            uint _v_64 = 1u;
            ctx.N = (int)_v_64 < 0;
            ctx.Z = _v_64 == 0;
            ctx.R1 = _v_64;
            // Calls FUN_02032D04 with the record's address and R1 = 1.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
            ctx.R14 = 0x02036E5Du;
            Recomp.PushActiveCall(0x02036E5Cu);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036E5Cu)) return;
        L_02036E5C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02036E40u, 2, true);
            // A non-zero FUN_02032D04 result skips FUN_02034900, and zero falls through into it.
            uint _v_65 = ctx.R0;
            uint _v_66 = 0u;
            uint _v_67 = _v_65 - _v_66;
            ctx.N = (int)_v_67 < 0;
            ctx.Z = _v_67 == 0;
            ctx.C = _v_65 >= _v_66;
            ctx.V = (int)((_v_65 ^ _v_66) & (_v_65 ^ _v_67)) < 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02036E64u, true);
                goto L_02036E64;
            }
        L_02036E60:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02036E60u, 2, true);
            // R0 is 1 on the direct path and 0 after FUN_02032D04 returned zero.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02034900u, true);
            ctx.R14 = 0x02036E65u;
            Recomp.PushActiveCall(0x02036E64u);
            Funcs.FUN_02034900(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036E64u)) return;
        L_02036E64:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02036E60u, 4, true);
            // movs r0, #0
            uint _v_68 = 0u;
            ctx.N = (int)_v_68 < 0;
            ctx.Z = _v_68 == 0;
            ctx.R0 = _v_68;
            // movs r1, #0
            uint _v_69 = 0u;
            ctx.N = (int)_v_69 < 0;
            ctx.Z = _v_69 == 0;
            ctx.R1 = _v_69;
            // R0 = 0 and R1 = 0, so FUN_02036E04 takes its zero-R1 path and passes 0x40 to
            // FUN_02026998.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02036E04u, true);
            ctx.R14 = 0x02036E6Du;
            Recomp.PushActiveCall(0x02036E6Cu);
            Funcs.FUN_02036E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036E6Cu)) return;
        L_02036E6C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02036E60u, 2, true);
            // FUN_02036E04's result decides whether FUN_020BF4B8 runs. Zero goes straight to the
            // epilogue.
            uint _v_70 = ctx.R0;
            uint _v_71 = 0u;
            uint _v_72 = _v_70 - _v_71;
            ctx.Z = _v_72 == 0;
            ctx.C = _v_70 >= _v_71;
            ctx.V = (int)((_v_70 ^ _v_71) & (_v_70 ^ _v_72)) < 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02036E76u, true);
                goto L_02036E76;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02036E60u, 3, true);
            // adds r1, r5, #0
            uint _v_73 = ctx.R5;
            uint _v_74 = 0u;
            uint _v_75 = _v_73 + _v_74;
            ctx.N = (int)_v_75 < 0;
            ctx.Z = _v_75 == 0;
            ctx.C = _v_75 < _v_73;
            ctx.V = (int)((_v_73 ^ _v_75) & (_v_74 ^ _v_75)) < 0;
            ctx.R1 = _v_75;
            // FUN_020BF4B8 gets the non-zero FUN_02036E04 result in R0 and FUN_02032CE4's result
            // in R1.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BF4B8u, true);
            ctx.R14 = 0x02036E77u;
            Recomp.PushActiveCall(0x02036E76u);
            Funcs.FUN_020BF4B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036E76u)) return;
        L_02036E76:
            uint _v_79;
            // The epilogue is a loop so that a popped address equal to 0x02036E76 runs it again.
            // Other listed addresses go to their labels, and the caller's address leaves through
            // L_02036EA2.
            do {
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02036E60u, 3, true);
                // movs r0, #0
                uint _v_76 = 0u;
                ctx.N = (int)_v_76 < 0;
                ctx.Z = _v_76 == 0;
                ctx.R0 = _v_76;
                // add sp, #0x10
                ctx.R13 = ctx.R13 + 16u;
                // Once the locals are freed, R3, R4, R5 and the return address come off the save
                // area, and SP returns to its entry value.
                uint _v_77 = ctx.R13;
                uint _v_78 = _v_77;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(_v_78);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(_v_78 + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(_v_78 + 8);
                _v_79 = NTRModern.ARM9.Memory.Read32(_v_78 + 12);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_v_78, 4, false);
                ctx.R13 = _v_77 + 16u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_v_79, (_v_79 & 1u) != 0);
                if ((_v_79 & ~1u) == _rf_ret) goto L_02036EA2;
                switch (_v_79 & ~1u) {
                    case 0x02036E50u: goto L_02036E50;
                    case 0x02036E60u: goto L_02036E60;
                    case 0x02036E64u: goto L_02036E64;
                    default: break;
                }
            } while ((_v_79 & ~1u) == 0x02036E76u);
            // Any other address from 0x02036E2A to 0x02036E7B raises a JumpError. Addresses
            // outside that range go through IndirectJump, then TailJump.
            if ((_v_79 & ~1u) - 0x02036E2Au < 82) throw Recomp.JumpError("FUN_02036E28", 0x02036E7Au, _v_79);
            uint _v_80 = ctx.R14;
            Recomp.IndirectJump(ctx, _v_79);
            Recomp.TailJump(ctx, _v_80, _rf_ret);
        L_02036EA2:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_v_79 & 1u) << 5), 0xFF);
        }
    }

}
