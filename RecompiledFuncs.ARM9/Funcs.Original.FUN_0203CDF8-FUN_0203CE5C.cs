/*
 * Two routines run a fixed chain of calls through one shared register context, adding emulated
 * cycle costs to the scheduler as they go. FUN_0203CDF8 keeps its incoming R0 and builds three
 * stack regions at sp+0x28, sp+0x1C and sp. It fills the first two through FUN_020B2B28, hands all
 * three to FUN_02038B3C, passes the sp region to FUN_0203CE5C with R1 zero, then hands the regions
 * to FUN_02038B5C and FUN_020B2560 before returning. FUN_0203CE5C works from a structure pointer
 * and passes the structure's first word as R0 to most of its calls. Both share one resume
 * protocol: each call site has a label just after it, and a pending resume or an unwind re-enters
 * at that label.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes one argument in R0 and keeps it in R5 until the second FUN_020B2B28 call. Pushes
        /// R3–R6 and the return address (0x14 bytes), then reserves 0x34 more bytes split into
        /// three regions: sp+0 to sp+0x1B, sp+0x1C to sp+0x27 and sp+0x28 to sp+0x33. R3–R6 are
        /// restored from the stack on exit, so the caller sees their entry values again.
        /// </summary>
        public static void FUN_0203CDF8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0203CDF8);
            // The caller's return address with bit 0 (the Thumb marker) cleared; the epilogue
            // compares the popped address against it to tell a plain return from a redirected one.
            uint LR = ctx.R14 & ~1u;
            // On re-entry after an unwind, each TakePendingResume test matches one call site's
            // return address and jumps straight past that call, skipping the prologue, so the
            // frame the prologue built must still be in place.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0203CE04))
                    goto _ret_0203CE04;
                if (Recomp.TakePendingResume(0x0203CE0A))
                    goto _ret_0203CE0A;
                if (Recomp.TakePendingResume(0x0203CE0E))
                    goto _ret_0203CE0E;
                if (Recomp.TakePendingResume(0x0203CE1A))
                    goto _ret_0203CE1A;
                if (Recomp.TakePendingResume(0x0203CE26))
                    goto _ret_0203CE26;
                if (Recomp.TakePendingResume(0x0203CE36))
                    goto _ret_0203CE36;
                if (Recomp.TakePendingResume(0x0203CE3E))
                    goto _ret_0203CE3E;
                if (Recomp.TakePendingResume(0x0203CE44))
                    goto _ret_0203CE44;
                if (Recomp.TakePendingResume(0x0203CE4A))
                    goto _ret_0203CE4A;
                if (Recomp.TakePendingResume(0x0203CE50))
                    goto _ret_0203CE50;
            }

            // Charges the fetch cost of the entry block, then lets the scheduler service any
            // events that have come due once Cycles reaches NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CDE0, 4, true) + CPUTiming.FetchCycles(0x0203CE00, 2, true);
            Recomp.NoteBlock(ctx, 0x0203CDF8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0203CDF8);

            uint sp = ctx.R13;
            uint r13_2 = sp - 0x14;
            // Store-multiple of R3–R6 and R14 below the incoming sp, lowest register at the lowest
            // address; the SequentialSaving subtraction lowers the charge for the five-word burst.
            Memory.Write32(r13_2 + 0x00, ctx.R3);
            Memory.Write32(r13_2 + 0x04, ctx.R4);
            Memory.Write32(r13_2 + 0x08, ctx.R5);
            Memory.Write32(r13_2 + 0x0C, ctx.R6);
            Memory.Write32(r13_2 + 0x10, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_2, 5, true);
            ctx.R13 = sp - 0x14;
            // Reserves the 0x34-byte local area, so the whole frame sits 0x14 + 0x34 = 0x48 bytes
            // below the entry sp.
            ctx.R13 = ctx.R13 - 0x34u;
            uint r0_1 = ctx.R0;
            // Adding zero is a flag-setting register move. The sum equals the source, so C (num <
            // r0_1) is always false, and V is always false because the XOR of two equal values is
            // zero; only N and Z depend on the value. The same pattern recurs before most calls
            // below.
            uint num = 0u + r0_1;
            ctx.C = num < r0_1;
            ctx.V = ((r0_1 ^ num) & (0u ^ num)) >> 31 != 0;
            ctx.R5 = num;
            // R0 is set to zero as the only argument to FUN_0205C7B4; the N and Z computed here
            // replace those that would have come from the move into R5.
            uint num2 = 0u;
            ctx.N = ((int)num2 & 2147483648u) == 2147483648u;
            ctx.Z = num2 == 0;
            ctx.R0 = num2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C7B4, true);
            // Return address 0x0203CE04 with bit 0 set, so a return through R14 comes back in
            // Thumb state; every call site uses the same +1 form.
            ctx.R14 = 0x0203CE05u;
            // The active-call stack records the call site while the callee runs. If the callee
            // starts an unwind, execution continues past this point only when TryResumeAt accepts
            // this site; otherwise the function returns at once.
            Recomp.PushActiveCall(0x0203CE04);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203CE04))
                return;
            _ret_0203CE04:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CE00, 3, true);
            uint num3 = 0u;
            ctx.N = ((int)num3 & 2147483648u) == 2147483648u;
            ctx.Z = num3 == 0;
            ctx.R0 = num3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C264, true);
            ctx.R14 = 0x0203CE0Bu;
            Recomp.PushActiveCall(0x0203CE0A);
            Funcs.FUN_0205C264(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203CE0A))
                return;
            _ret_0203CE0A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CE00, 2, true);
            // FUN_020B2EE0 gets whatever R0 FUN_0205C264 returned, and its own result is read back
            // below as R1.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2EE0, true);
            ctx.R14 = 0x0203CE0Fu;
            Recomp.PushActiveCall(0x0203CE0E);
            Funcs.FUN_020B2EE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203CE0E))
                return;
            _ret_0203CE0E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CE00, 6, true);
            // R4 is the 12-byte region at sp+0x28; it stays in R4 for the rest of the function and
            // is the last region handed to FUN_020B2560.
            ctx.R4 = ctx.R13 + 0x28u;
            ctx.R1 = ctx.R0;
            // The literal-pool read at 0x0203CE54 is charged as a word load, but its value is used
            // directly as a constant.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203CE54);
            ctx.R2 = 0x020FDA2Du;
            uint num4 = ctx.R4;
            uint num5 = 0u + num4;
            ctx.N = ((int)num5 & 2147483648u) == 2147483648u;
            ctx.Z = num5 == 0;
            ctx.C = num5 < num4;
            ctx.V = ((num4 ^ num5) & (0u ^ num5)) >> 31 != 0;
            ctx.R0 = num5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2B28, true);
            ctx.R14 = 0x0203CE1Bu;
            Recomp.PushActiveCall(0x0203CE1A);
            // First fill: R0 = region at sp+0x28, R1 = result of FUN_020B2EE0, R2 = the pooled
            // constant.
            Funcs.FUN_020B2B28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203CE1A))
                return;
            _ret_0203CE1A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CE00, 3, true) + CPUTiming.FetchCycles(0x0203CE20, 3, true);
            // R6 is the 12-byte region at sp+0x1C, filled by the second FUN_020B2B28 call from R1
            // = the sp+0x28 region and R2 = the entry argument saved in R5.
            ctx.R6 = ctx.R13 + 0x1Cu;
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R4;
            uint r14_1 = ctx.R5;
            uint num6 = 0u + r14_1;
            ctx.N = ((int)num6 & 2147483648u) == 2147483648u;
            ctx.Z = num6 == 0;
            ctx.C = num6 < r14_1;
            ctx.V = ((r14_1 ^ num6) & (0u ^ num6)) >> 31 != 0;
            ctx.R2 = num6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2B28, true);
            ctx.R14 = 0x0203CE27u;
            Recomp.PushActiveCall(0x0203CE26);
            Funcs.FUN_020B2B28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203CE26))
                return;
            _ret_0203CE26:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CE20, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203CE58);
            // The pooled constant is itself an address, and the word stored there is what
            // FUN_02038B3C receives as R1.
            ctx.R1 = 0x021A77F0u;
            // R5 is reused for the region at sp, so the entry argument is no longer in R5 after
            // this point.
            ctx.R5 = ctx.R13;
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R2 = ctx.R4;
            uint num7 = ctx.R6;
            uint num8 = 0u + num7;
            ctx.N = ((int)num8 & 2147483648u) == 2147483648u;
            ctx.Z = num8 == 0;
            ctx.C = num8 < num7;
            ctx.V = ((num7 ^ num8) & (0u ^ num8)) >> 31 != 0;
            // FUN_02038B3C receives R0 = sp region, R1 = loaded word, R2 = sp+0x28 region, R3 =
            // sp+0x1C region.
            ctx.R3 = num8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B3C, true);
            ctx.R14 = 0x0203CE37u;
            Recomp.PushActiveCall(0x0203CE36);
            Funcs.FUN_02038B3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203CE36))
                return;
            _ret_0203CE36:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CE20, 4, true);
            uint r5_1 = ctx.R5;
            uint num9 = 0u + r5_1;
            ctx.C = num9 < r5_1;
            ctx.V = ((r5_1 ^ num9) & (0u ^ num9)) >> 31 != 0;
            ctx.R0 = num9;
            uint num10 = 0u;
            ctx.N = ((int)num10 & 2147483648u) == 2147483648u;
            ctx.Z = num10 == 0;
            // FUN_0203CE5C is called on the sp region with R1 = 0, and that R1 reaches its
            // FUN_020A4490 call unchanged.
            ctx.R1 = num10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203CE5C, true);
            ctx.R14 = 0x0203CE3Fu;
            Recomp.PushActiveCall(0x0203CE3E);
            Funcs.FUN_0203CE5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203CE3E))
                return;
            _ret_0203CE3E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CE20, 1, true) + CPUTiming.FetchCycles(0x0203CE40, 2, true);
            uint r5_2 = ctx.R5;
            uint num11 = 0u + r5_2;
            ctx.N = ((int)num11 & 2147483648u) == 2147483648u;
            ctx.Z = num11 == 0;
            ctx.C = num11 < r5_2;
            ctx.V = ((r5_2 ^ num11) & (0u ^ num11)) >> 31 != 0;
            ctx.R0 = num11;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B5C, true);
            ctx.R14 = 0x0203CE45u;
            Recomp.PushActiveCall(0x0203CE44);
            // After FUN_02038B5C runs on the sp region, the two 12-byte regions go to FUN_020B2560
            // in reverse order of creation: sp+0x1C first, then sp+0x28.
            Funcs.FUN_02038B5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203CE44))
                return;
            _ret_0203CE44:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CE40, 3, true);
            uint r6_1 = ctx.R6;
            uint num12 = 0u + r6_1;
            ctx.N = ((int)num12 & 2147483648u) == 2147483648u;
            ctx.Z = num12 == 0;
            ctx.C = num12 < r6_1;
            ctx.V = ((r6_1 ^ num12) & (0u ^ num12)) >> 31 != 0;
            ctx.R0 = num12;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560, true);
            ctx.R14 = 0x0203CE4Bu;
            Recomp.PushActiveCall(0x0203CE4A);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203CE4A))
                return;
            _ret_0203CE4A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CE40, 3, true);
            uint r4_2 = ctx.R4;
            uint num13 = 0u + r4_2;
            ctx.N = ((int)num13 & 2147483648u) == 2147483648u;
            ctx.Z = num13 == 0;
            ctx.C = num13 < r4_2;
            ctx.V = ((r4_2 ^ num13) & (0u ^ num13)) >> 31 != 0;
            ctx.R0 = num13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560, true);
            ctx.R14 = 0x0203CE51u;
            Recomp.PushActiveCall(0x0203CE50);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203CE50))
                return;
            _ret_0203CE50:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203CE40, 2, true);
            // Dropping the 0x34-byte local area first puts sp back on the saved R3 slot for the
            // load-multiple below.
            ctx.R13 = ctx.R13 + (uint)0x34;
            uint r13_3 = ctx.R13;
            uint r13_4 = r13_3;
            ctx.R3 = Memory.Read32(r13_4 + 0x00);
            ctx.R4 = Memory.Read32(r13_4 + 0x04);
            ctx.R5 = Memory.Read32(r13_4 + 0x08);
            ctx.R6 = Memory.Read32(r13_4 + 0x0C);
            // The saved return address is loaded into a local rather than R14, so it can be
            // checked before control leaves.
            uint r14_2 = Memory.Read32(r13_4 + 0x10);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_4, 5, false);
            ctx.R13 = r13_3 + 0x14;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_2, (r14_2 & 1u) != 0u);
            // A popped address equal to the entry LR is a plain return. Otherwise, an address
            // inside this function's own body has no label to land on and raises JumpError with
            // 0x0203CE52. Any other address is dispatched through IndirectJump, and TailJump then
            // gets the saved R14 and the entry LR.
            if ((r14_2 & ~1u) != LR)
            {
                if ((r14_2 & ~1u) >= 0x0203CDFAu && (r14_2 & ~1u) < 0x0203CE5Cu)
                    throw Recomp.JumpError("FUN_0203CDF8", 0x0203CE52u, r14_2);
                uint saved = ctx.R14;
                Recomp.IndirectJump(ctx, r14_2);
                Recomp.TailJump(ctx, saved, LR);
            }
            // Bit 5 of CPSR is the Thumb state bit. It is set from bit 0 of the return address as
            // it stands after the return.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((r14_2 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Takes a structure pointer in R0, kept in R5, and a value in R1, kept in R4 until
        /// FUN_020A4490. Pushes R1–R5 and the return address (0x18 bytes) with no further locals,
        /// so the saved R1 and R2 slots at sp and sp+4 double as the space handed to FUN_02019D10
        /// and FUN_020B2CBC.
        /// </summary>
        public static void FUN_0203CE5C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0203CE5C);
            uint LR = ctx.R14 & ~1u;
            // Seven resume points, one per call site; 0x0203CE9A is also the join point of the
            // branch below.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0203CE6E))
                    goto _ret_0203CE6E;
                if (Recomp.TakePendingResume(0x0203CE7A))
                    goto _ret_0203CE7A;
                if (Recomp.TakePendingResume(0x0203CE82))
                    goto _ret_0203CE82;
                if (Recomp.TakePendingResume(0x0203CE8E))
                    goto _ret_0203CE8E;
                if (Recomp.TakePendingResume(0x0203CE9A))
                    goto _ret_0203CE9A;
                if (Recomp.TakePendingResume(0x0203CEA4))
                    goto _ret_0203CEA4;
                if (Recomp.TakePendingResume(0x0203CEAC))
                    goto _ret_0203CEAC;
            }

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203CE40, 2, true) + CPUTiming.FetchCycles(0x0203CE60, 7, true);
            Recomp.NoteBlock(ctx, 0x0203CE5C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0203CE5C);

            uint sp = ctx.R13;
            uint r13_2 = sp - 0x18;
            Memory.Write32(r13_2 + 0x00, ctx.R1);
            Memory.Write32(r13_2 + 0x04, ctx.R2);
            Memory.Write32(r13_2 + 0x08, ctx.R3);
            Memory.Write32(r13_2 + 0x0C, ctx.R4);
            Memory.Write32(r13_2 + 0x10, ctx.R5);
            Memory.Write32(r13_2 + 0x14, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_2, 6, true);
            ctx.R13 = sp - 0x18;
            ctx.R5 = ctx.R0;
            ctx.R3 = ctx.R5;
            // R3 points at offset 0x14 of the structure. The two-word load-multiple below reads
            // the words at +0x14 and +0x18 into R1 and R2, and its writeback leaves R3 at +0x1C.
            ctx.R3 = ctx.R3 + 0x14u;
            uint r1_1 = ctx.R1;
            uint num = 0u + r1_1;
            ctx.N = ((int)num & 2147483648u) == 2147483648u;
            ctx.Z = num == 0;
            ctx.C = num < r1_1;
            ctx.V = ((r1_1 ^ num) & (0u ^ num)) >> 31 != 0;
            ctx.R4 = num;
            // R0 is the structure's first word, reloaded before each call that uses it because
            // every call sets R0 afresh.
            ctx.R0 = Loads.Word(ctx.R5);
            uint r3_1 = ctx.R3;
            uint r3_2 = r3_1;
            ctx.R1 = Memory.Read32(r3_2 + 0x00);
            ctx.R2 = Memory.Read32(r3_2 + 0x04);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r3_2, 2, false);
            ctx.R3 = r3_1 + 8u;
            // First FUN_020A5B2C call: R0 = word at +0, R1 and R2 = words at +0x14 and +0x18, R3 =
            // structure + 0x1C.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B2C, true);
            ctx.R14 = 0x0203CE6Fu;
            Recomp.PushActiveCall(0x0203CE6E);
            Funcs.FUN_020A5B2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203CE6E))
                return;
            _ret_0203CE6E:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203CE60, 6, true);
            // Same load-multiple pattern one pair earlier: R3 = structure + 8 gives R1 = word at
            // +8, R2 = word at +0xC and R3 = structure + 0x10 for the second FUN_020A5B2C call.
            ctx.R3 = ctx.R5;
            uint num2 = ctx.R3;
            uint r3_3 = 8u;
            uint num3 = num2 + r3_3;
            ctx.N = ((int)num3 & 2147483648u) == 2147483648u;
            ctx.Z = num3 == 0;
            ctx.C = num3 < num2;
            ctx.V = ((num2 ^ num3) & (r3_3 ^ num3)) >> 31 != 0;
            ctx.R3 = num3;
            ctx.R0 = Loads.Word(ctx.R5);
            uint r3_4 = ctx.R3;
            uint r3_5 = r3_4;
            ctx.R1 = Memory.Read32(r3_5 + 0x00);
            ctx.R2 = Memory.Read32(r3_5 + 0x04);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r3_5, 2, false);
            ctx.R3 = r3_4 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B2C, true);
            ctx.R14 = 0x0203CE7Bu;
            Recomp.PushActiveCall(0x0203CE7A);
            Funcs.FUN_020A5B2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203CE7A))
                return;
            _ret_0203CE7A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CE60, 3, true) + CPUTiming.FetchCycles(0x0203CE80, 1, true);
            // R1 gets the second argument saved in R4 at entry; the add of zero only sets flags.
            ctx.R0 = Loads.Word(ctx.R5);
            uint r4_2 = ctx.R4;
            uint r4_3 = 0u;
            uint num4 = r4_2 + r4_3;
            ctx.N = ((int)num4 & 2147483648u) == 2147483648u;
            ctx.Z = num4 == 0;
            ctx.C = num4 < r4_2;
            ctx.V = ((r4_2 ^ num4) & (r4_3 ^ num4)) >> 31 != 0;
            ctx.R1 = num4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490, true);
            ctx.R14 = 0x0203CE83u;
            Recomp.PushActiveCall(0x0203CE82);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203CE82))
                return;
            _ret_0203CE82:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CE80, 6, true);
            ctx.R0 = Loads.Word(ctx.R5);
            // Constant arguments R1 = 2, R2 = 1, R3 = 1 go alongside the structure's first word.
            ctx.R1 = 2u;
            ctx.R2 = 1u;
            uint num5 = 1u;
            ctx.N = ((int)num5 & 2147483648u) == 2147483648u;
            ctx.Z = num5 == 0;
            ctx.R3 = num5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5BA0, true);
            ctx.R14 = 0x0203CE8Fu;
            Recomp.PushActiveCall(0x0203CE8E);
            Funcs.FUN_020A5BA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203CE8E))
                return;
            _ret_0203CE8E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CE80, 2, true);
            uint r0_1 = ctx.R0;
            uint num6 = 0u;
            // Compares the returned R0 with zero. Subtracting zero never sets V, so N == V holds
            // exactly when bit 31 of R0 is clear: R0 = 0 or 5 branches past the next call, while
            // R0 = 0xFFFFFFFF (-1) falls through to it.
            uint num7 = r0_1 - num6;
            ctx.N = ((int)num7 & 2147483648u) == 2147483648u;
            ctx.Z = num7 == 0;
            ctx.C = r0_1 >= num6;
            ctx.V = ((r0_1 ^ num6) & (r0_1 ^ num7)) >> 31 != 0;
            if (ctx.N == ctx.V)
            {
                // Taken branch: only the jump cost to 0x0203CE9A is charged before reaching the
                // label.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203CE9A, true);
            }
            else
            {
                // Not-taken path: the fall-through fetches and the pool read at 0x0203CEB0 are
                // charged, and FUN_020B2CBC gets R0 = sp+4 (the saved R2 slot) and R1 = the pooled
                // constant.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CE80, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203CEB0);
                ctx.R1 = 0x020FC464u;
                ctx.R0 = ctx.R13 + 0x04u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2CBC, true);
                ctx.R14 = 0x0203CE9Bu;
                Recomp.PushActiveCall(0x0203CE9A);
                Funcs.FUN_020B2CBC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203CE9A))
                    return;
            }
            // Join point for both sides of the branch and also the return point of FUN_020B2CBC,
            // so a resume at 0x0203CE9A lands here whichever path was taken.
            _ret_0203CE9A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CE80, 3, true) + CPUTiming.FetchCycles(0x0203CEA0, 2, true);
            // R4 now holds the structure's first word, replacing the second argument, and is used
            // as R0 for FUN_020A5368 after the next call.
            ctx.R4 = Loads.Word(ctx.R5);
            // FUN_02019D10 gets R0 = sp (the saved R1 slot) and R1 = 1.
            ctx.R0 = ctx.R13;
            uint num8 = 1u;
            ctx.N = ((int)num8 & 2147483648u) == 2147483648u;
            ctx.Z = num8 == 0;
            ctx.R1 = num8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019D10, true);
            ctx.R14 = 0x0203CEA5u;
            Recomp.PushActiveCall(0x0203CEA4);
            Funcs.FUN_02019D10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203CEA4))
                return;
            _ret_0203CEA4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CEA0, 4, true);
            uint r4_4 = ctx.R4;
            uint r4_5 = 0u;
            uint num9 = r4_4 + r4_5;
            ctx.C = num9 < r4_4;
            ctx.V = ((r4_4 ^ num9) & (r4_5 ^ num9)) >> 31 != 0;
            ctx.R0 = num9;
            uint num10 = 2u;
            ctx.N = ((int)num10 & 2147483648u) == 2147483648u;
            ctx.Z = num10 == 0;
            ctx.R1 = num10;
            // FUN_020A5368 gets R0 = the structure's first word and R1 = 2.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5368, true);
            ctx.R14 = 0x0203CEADu;
            Recomp.PushActiveCall(0x0203CEAC);
            Funcs.FUN_020A5368(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203CEAC))
                return;
            _ret_0203CEAC:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203CEA0, 1, true);
            // Pops R1–R5 and the return address. R1 and R2 come back from the slots whose
            // addresses were passed to callees above, so they hold whatever was left there.
            uint r13_3 = ctx.R13;
            uint r13_4 = r13_3;
            ctx.R1 = Memory.Read32(r13_4 + 0x00);
            ctx.R2 = Memory.Read32(r13_4 + 0x04);
            ctx.R3 = Memory.Read32(r13_4 + 0x08);
            ctx.R4 = Memory.Read32(r13_4 + 0x0C);
            ctx.R5 = Memory.Read32(r13_4 + 0x10);
            uint r14_2 = Memory.Read32(r13_4 + 0x14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_4, 6, false);
            ctx.R13 = r13_3 + 0x18;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_2, (r14_2 & 1u) != 0u);
            // The one in-body address with a label, 0x0203CE9A, goes back to the join point. Any
            // other address inside the body raises JumpError with 0x0203CEAC, and an outside
            // address goes through IndirectJump and TailJump as in FUN_0203CDF8.
            if ((r14_2 & ~1u) != LR)
            {
                if ((r14_2 & ~1u) == 0x0203CE9Au)
                    goto _ret_0203CE9A;
                if ((r14_2 & ~1u) >= 0x0203CE5Eu && (r14_2 & ~1u) < 0x0203CEB4u)
                    throw Recomp.JumpError("FUN_0203CE5C", 0x0203CEACu, r14_2);
                uint saved = ctx.R14;
                Recomp.IndirectJump(ctx, r14_2);
                Recomp.TailJump(ctx, saved, LR);
            }
            // A return address with bit 0 clear clears bit 5, leaving ARM state; the 0xFFFFFFDF
            // mask keeps every other CPSR bit.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((r14_2 & 1u) << 5), 0xFF);
        }
    }
}
