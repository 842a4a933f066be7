/*
 * Searches a two-dimensional range of positions, row by row, for the first one a check routine
 * accepts. The caller passes a first argument in R0, a pointer to two signed size halfwords in R1,
 * a pointer to a two-halfword position in R2 and a starting row in R3. The position is updated in
 * place. Its second halfword runs from R3 while it is below 0xA0 minus the second size halfword.
 * For each row, its first halfword runs from 0 while it is below 0xA0 minus the first size
 * halfword. At each position, Funcs.FUN_02093EE0 is called with the saved R0, the position pointer
 * and the size pointer. The first nonzero result returns 1 with the position left on that hit;
 * finishing every row returns 0.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02093E7C(RecompContext ctx) {
            Recomp.NoteEntry(0x02093E7C);
            // The caller's return address with the Thumb bit cleared. An epilogue that pops this
            // address returns to the caller; any other popped address is dispatched instead.
            uint __RETURN_SENTINEL = ctx.R14 & ~1u;

            // When a resume is pending at one of these internal labels, execution jumps straight
            // there and skips the prologue and push. The frame, [sp], [sp+4] and R4..R7 must
            // already hold what that label expects.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02093EA2)) goto loc_02093EA2;
                if (Recomp.TakePendingResume(0x02093EA6)) goto loc_02093EA6;
                if (Recomp.TakePendingResume(0x02093EB0)) goto loc_02093EB0;
                if (Recomp.TakePendingResume(0x02093EB8)) goto loc_02093EB8;
                if (Recomp.TakePendingResume(0x02093EBE)) goto loc_02093EBE;
                if (Recomp.TakePendingResume(0x02093ED2)) goto loc_02093ED2;
            }

            // Charges fetch cycles for the instructions up to the first branch. Later blocks add
            // their own fetch and jump costs, and each push or pop subtracts a sequential-access
            // saving.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093E60, 0x00000002, true) + CPUTiming.FetchCycles(0x02093E80, 0x00000010, true) + CPUTiming.FetchCycles(0x02093EA0, 0x00000001, true);
            // prologue
            Recomp.NoteBlock(ctx, 0x02093E7C);
            // Runs scheduled events once the accumulated cycles reach the next event time. The
            // entry and the labels loc_02093EA2 and loc_02093EA6 repeat this check.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02093E7C);

            // push { r1-r7, r14 } (8 regs = 32 bytes)
            uint __pushSP = ctx.R13;
            // The frame is 32 bytes below the incoming stack pointer. Slots 0 and 4 hold the saved
            // R1 and R2, but both are overwritten with locals below. The epilogue pops therefore
            // reload R1 with the R0 argument and R2 with the first-halfword limit, not with their
            // entry values.
            uint __pushAddr = __pushSP - 32;
            Memory.Write32(__pushAddr + 0, ctx.R1);
            Memory.Write32(__pushAddr + 4, ctx.R2);
            Memory.Write32(__pushAddr + 8, ctx.R3);
            Memory.Write32(__pushAddr + 12, ctx.R4);
            Memory.Write32(__pushAddr + 16, ctx.R5);
            Memory.Write32(__pushAddr + 20, ctx.R6);
            Memory.Write32(__pushAddr + 24, ctx.R7);
            Memory.Write32(__pushAddr + 28, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__pushAddr, 8, true);
            ctx.R13 = __pushSP - 32;
            
            // [sp] keeps the R0 argument for the whole search, because R0 is reused as scratch and
            // every call needs it again.
            Memory.Write32(ctx.R13, ctx.R0); // str r0, [sp]
            ctx.R5 = ctx.R1;                  // mov r5, r1
            ctx.R0 = 0x00000000;                  // mov r0, #0x0
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0); // ldrsh r0, [r5]
            ctx.R1 = 0x000000A0;                  // mov r1, #0xa0
            ctx.R4 = ctx.R2;                  // mov r4, r2
            // Limit for the first position halfword: 0xA0 minus the first size halfword,
            // sign-extended from 16 bits by the shift pair. A size halfword of 0x10 gives 0x90. A
            // size halfword of 0xB0 gives 0xFFFFFFF0, which is -16, so no position is tried in any
            // row.
            ctx.R0 = ctx.R1 - ctx.R0;                  // sub r0, r1, r0
            ctx.R0 = ctx.R0 << 16;                  // lsl r0, r0, #0x10
            ctx.R0 = unchecked((uint)((int)ctx.R0 >> 16)); // asr r0, r0, #0x10
            // The limit goes to [sp+4] because R0..R3 are rebuilt for each call; it is reloaded at
            // every inner-loop test.
            Memory.Write32(ctx.R13 + 0x00000004, ctx.R0); // str r0, [sp, #0x4]
            ctx.R0 = 0x00000002;                  // mov r0, #0x2
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0); // ldrsh r0, [r5, r0]
            // The starting row from R3 is written into the position's second halfword before any
            // test. R6 keeps that halfword's address for the row increment.
            Memory.Write16(ctx.R4 + 0x00000002, unchecked((ushort)ctx.R3)); // strh r3, [r4, #0x2]
            ctx.R6 = ctx.R4 + 0x00000002;                  // add r6, r4, #0x2
            ctx.R0 = ctx.R1 - ctx.R0;                  // sub r0, r1, r0
            ctx.R0 = ctx.R0 << 16;                  // lsl r0, r0, #0x10
            // R7 is the row limit: 0xA0 minus the second size halfword, sign-extended the same
            // way. R7 is preserved across the calls because it is restored from the callee's
            // frame.
            ctx.R7 = unchecked((uint)((int)ctx.R0 >> 16)); // asr r7, r0, #0x10
            // The row test at loc_02093ED2 runs before the first row, so a starting row already at
            // or above R7 returns 0 without any call.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02093ED2, true); // b 0x2093ed2
            goto loc_02093ED2;
        loc_02093EA2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093EA0, 0x00000002, true);
            // prologue
            Recomp.NoteBlock(ctx, 0x02093EA2);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02093EA2);

            // Start of a row: the store at loc_02093EBE resets the first position halfword to 0.
            ctx.R0 = 0x00000000;                  // mov r0, #0x0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02093EBE, true); // b 0x2093ebe
            goto loc_02093EBE;

        loc_02093EA6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093EA0, 0x00000005, true);
            // prologue
            Recomp.NoteBlock(ctx, 0x02093EA6);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02093EA6);

            // Call arguments: R0 is the saved first argument, R1 the position pointer, and R2 the
            // size pointer. R2 is copied from R5 by an add of zero that also sets flags.
            ctx.R0 = Loads.Word(ctx.R13);          // ldr r0, [sp]
            ctx.R1 = ctx.R4;                  // mov r1, r4
            {
                var lhs = ctx.R5;
            uint rhs = 0x00000000;
            var result = lhs + rhs;
                ctx.N = result >= 0x80000000;
                ctx.Z = result == 0x00000000;
                ctx.C = result < lhs;
                ctx.V = (((lhs) ^ (result)) & ((rhs) ^ (result))) >= 0x80000000;
                ctx.R2 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02093EE0, true); // bl 0x2093ee0
            // The return address 0x02093EB0 is stored with bit 0 set to mark a Thumb-state return.
            ctx.R14 = 0x02093EB1;
            Recomp.PushActiveCall(0x02093EB0);
            Funcs.FUN_02093EE0(ctx);
            Recomp.PopActiveCall();
            // If the call is unwinding and no resume is registered at 0x02093EB0, this function
            // returns at once without its epilogue, so its frame is left on the stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02093EB0)) return;
        loc_02093EB0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093EA0, 0x00000002, true);

            {
            var lhs = ctx.R0;
            uint rhs = 0x00000000;
            var result = lhs - rhs;
                ctx.Z = result == 0x00000000;
                ctx.C = lhs >= rhs;
                ctx.V = (((lhs) ^ (rhs)) & ((lhs) ^ (result))) >= 0x80000000;
            }

            // A zero result advances the first position halfword. Any nonzero result keeps the
            // position as found and returns 1.
            if ((ctx.Z)) // b.eq 0x2093eb8
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093EB8, true);
                goto loc_02093EB8;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02093EA0, 0x00000002, true);
            // A flag-setting mov updates only N and Z; C and V keep the values from the compare.
            uint __cond_flag_02093EB4 = 0x00000001; // mov r0, #0x1
            ctx.N = (__cond_flag_02093EB4 & 0x80000000u) != 0;
            ctx.Z = __cond_flag_02093EB4 == 0;
            ctx.R0 = __cond_flag_02093EB4;
            // epilogue
            {
                __pushSP = ctx.R13;
                __pushAddr = __pushSP;
                ctx.R1 = Memory.Read32(__pushAddr + 0); ctx.R2 = Memory.Read32(__pushAddr + 4); ctx.R3 = Memory.Read32(__pushAddr + 8); ctx.R4 = Memory.Read32(__pushAddr + 12); ctx.R5 = Memory.Read32(__pushAddr + 16); ctx.R6 = Memory.Read32(__pushAddr + 20); ctx.R7 = Memory.Read32(__pushAddr + 24); uint __tail_14 = Memory.Read32(__pushAddr + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__pushAddr, 8, false);
                ctx.R13 = __pushSP + 32;
                Scheduler.Cycles += CPUTiming.JumpCycles(__tail_14, (__tail_14 & 1) != 0);
                // If the popped address equals the caller's return address, the function returns
                // normally after setting the Thumb bit.
                if ((__tail_14 & ~1u) == __RETURN_SENTINEL)
                {
                    // CPSR bit 5, the Thumb state bit, is set from bit 0 of the return address
                    // before returning.
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((__tail_14 & 1u) << 5), 0xFF);
                    return;
                }
                // Any other popped address is dispatched. A known label continues there. An
                // address inside this function's range that is not a label raises a jump error.
                // Anything else goes through IndirectJump and then TailJump with the current R14.
                switch (__tail_14 & ~1u)
                {
                    case 0x02093EA2: goto loc_02093EA2;
                    case 0x02093EA6: goto loc_02093EA6;
                    case 0x02093EB8: goto loc_02093EB8;
                    case 0x02093EBE: goto loc_02093EBE;
                    case 0x02093ED2: goto loc_02093ED2;
                    default: if ((__tail_14 & ~1u) >= 0x02093E7E && (__tail_14 & ~1u) <= 0x02093EDD) throw Recomp.JumpError($"\x46\x55\x4E\x5F\x30\x32\x30\x39\x33\x45\x37\x43", 0x02093EB6, __tail_14);
                     uint __lr_14 = ctx.R14; Recomp.IndirectJump(ctx, __tail_14); Recomp.TailJump(ctx, __lr_14, __RETURN_SENTINEL);
                     ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((__tail_14 & 1u) << 5), 0xFF); return;
                }
            }
        loc_02093EB8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093EA0, 0x00000003, true);
            ctx.R0 = 0x00000000;                  // mov r0, #0x0
            // Next first-halfword value: reload it sign-extended and add 1. The store at
            // loc_02093EBE truncates it to 16 bits.
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0); // ldrsh r0, [r4, r0]
            ctx.R0 = ctx.R0 + 0x00000001;         // add r0, #0x1
        loc_02093EBE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093EA0, 0x00000001, true) + CPUTiming.FetchCycles(0x02093EC0, 0x00000005, true);
            Memory.Write16(ctx.R4, unchecked((ushort)ctx.R0)); // strh r0, [r4]
            ctx.R0 = 0x00000000;                  // mov r0, #0x0
            ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R0); // ldrsh r1, [r4, r0]
            ctx.R0 = Loads.Word(ctx.R13 + 0x00000004); // ldr r0, [sp, #0x4]
            {
                // Signed less-than through N != V, the b.lt condition. Example: a first halfword
                // of 0x8F against a limit of 0x90 gives 0xFFFFFFFF, N set and V clear, so the
                // check runs. At 0x90 the result is 0 with N clear, and the row ends.
                var lhs = ctx.R1;
            uint rhs = ctx.R0;
            var result = lhs - rhs;
                ctx.N = result >= 0x80000000;
                ctx.V = (((lhs) ^ (rhs)) & ((lhs) ^ (result))) >= 0x80000000;
            }
            if ((ctx.N != ctx.V)) // b.lt 0x2093ea6
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093EA6, true);
                goto loc_02093EA6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093EC0, 0x00000004, true);
            ctx.R0 = 0x00000000;                  // mov r0, #0x0
            // Row finished: increment the second position halfword in place through R6, then test
            // it against R7.
            ctx.R0 = Loads.SignedHalfword(ctx.R6 + ctx.R0); // ldrsh r0, [r6, r0]
            ctx.R0 = ctx.R0 + 0x00000001;         // add r0, #0x1
            Memory.Write16(ctx.R6, unchecked((ushort)ctx.R0)); // strh r0, [r6]
        loc_02093ED2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093EC0, 0x00000004, true);
            ctx.R0 = 0x00000002;                  // mov r0, #0x2
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0); // ldrsh r0, [r4, r0]
            {
                // Signed test of the current row against R7. While it is below R7, the row
                // restarts at loc_02093EA2 with the first halfword reset; otherwise the search
                // ends.
                var lhs = ctx.R0;
            var rhs = ctx.R7;
            var result = lhs - rhs;
                ctx.N = result >= 0x80000000;
                ctx.C = lhs >= rhs;
                ctx.V = (((lhs) ^ (rhs)) & ((lhs) ^ (result))) >= 0x80000000;
            }
            if ((ctx.N != ctx.V)) // b.lt 0x2093ea2
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093EA2, true);
                goto loc_02093EA2;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02093EC0, 0x00000002, true);
            // Every row was exhausted with no nonzero check result, so R0 returns 0.
            uint __cond_flag_02093EDA = 0x00000000; // mov r0, #0x0
            ctx.N = (__cond_flag_02093EDA & 0x80000000u) != 0;
            ctx.Z = __cond_flag_02093EDA == 0;
            ctx.R0 = __cond_flag_02093EDA;
            // epilogue
            {
                __pushSP = ctx.R13;
                __pushAddr = __pushSP;
                ctx.R1 = Memory.Read32(__pushAddr + 0); ctx.R2 = Memory.Read32(__pushAddr + 4); ctx.R3 = Memory.Read32(__pushAddr + 8); ctx.R4 = Memory.Read32(__pushAddr + 12); ctx.R5 = Memory.Read32(__pushAddr + 16); ctx.R6 = Memory.Read32(__pushAddr + 20); ctx.R7 = Memory.Read32(__pushAddr + 24); uint __tail_14 = Memory.Read32(__pushAddr + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__pushAddr, 8, false);
                ctx.R13 = __pushSP + 32;
                Scheduler.Cycles += CPUTiming.JumpCycles(__tail_14, (__tail_14 & 1) != 0);
                // Same return-and-dispatch sequence as the first epilogue, with its own error site
                // address.
                if ((__tail_14 & ~1u) == __RETURN_SENTINEL)
                {
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((__tail_14 & 1u) << 5), 0xFF);
                    return;
                }
                switch (__tail_14 & ~1u)
                {
                    case 0x02093EA2: goto loc_02093EA2;
                    case 0x02093EA6: goto loc_02093EA6;
                    case 0x02093EB8: goto loc_02093EB8;
                    case 0x02093EBE: goto loc_02093EBE;
                    case 0x02093ED2: goto loc_02093ED2;
                    default: if ((__tail_14 & ~1u) >= 0x02093E7E && (__tail_14 & ~1u) <= 0x02093EDD) throw Recomp.JumpError($"\x46\x55\x4E\x5F\x30\x32\x30\x39\x33\x45\x37\x43", 0x02093EDC, __tail_14);
                     uint __lr_14 = ctx.R14; Recomp.IndirectJump(ctx, __tail_14); Recomp.TailJump(ctx, __lr_14, __RETURN_SENTINEL);
                     ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((__tail_14 & 1u) << 5), 0xFF); return;
                }
            }
        }
    }
}
