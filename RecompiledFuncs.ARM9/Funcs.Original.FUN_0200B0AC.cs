/*
 * Runs the guest routine at 0x0200B0AC on a RecompContext. It saves R3–R7 and LR, reserves 0x48
 * more bytes of stack, and keeps incoming R0, R1 and R2 in R5, R4 and R6. When R1 is nonzero, it
 * fills a 0x44-byte record at SP+4 and passes part of it to FUN_02004AEC. FUN_02004984's result is
 * then kept in R7 and FUN_0200ACA8 is called. A nonzero FUN_0200ACA8 result is returned after
 * FUN_02004998(R7); a zero result stores R4 and R6 in two word tables indexed by R5, calls R4 with
 * the record if it is nonzero, and returns 0.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0200B0AC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200b0ac);
            // The entry return address with the Thumb bit cleared; both exits compare the popped
            // return address against it to tell a plain return from a jump elsewhere.
            uint @rXXX = ctx.R14;
            @rXXX &= ~0x1u;
            // On re-entry with a pending resume, the first address accepted by TakePendingResume
            // picks the label that sits right after the matching call, skipping the prologue and
            // earlier work.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0200b0c6)) goto L_0x0200b0c6;
                if (Recomp.TakePendingResume(0x0200b0e8)) goto L_0x0200b0e8;
                if (Recomp.TakePendingResume(0x0200b0ec)) goto L_0x0200b0ec;
                if (Recomp.TakePendingResume(0x0200b0f2)) goto L_0x0200b0f2;
                if (Recomp.TakePendingResume(0x0200b0fe)) goto L_0x0200b0fe;
                if (Recomp.TakePendingResume(0x0200b104)) goto L_0x0200b104;
                if (Recomp.TakePendingResume(0x0200b108)) goto L_0x0200b108;
                if (Recomp.TakePendingResume(0x0200b120)) goto L_0x0200b120;
                if (Recomp.TakePendingResume(0x0200b128)) goto L_0x0200b128;
                if (Recomp.TakePendingResume(0x0200b12e)) goto L_0x0200b12e;
                if (Recomp.TakePendingResume(0x0200b134)) goto L_0x0200b134;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b0a0, 7, true);
            Recomp.NoteBlock(ctx, 0x0200b0ac);
            // Scheduled events run only here, at block entry, once the accumulated cycle count
            // reaches NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0200b0ac);
            uint @r20b0ac = ctx.R13;
            // Six words go below the incoming SP, from R3 at SP-0x18 up to LR at SP-0x04, so the
            // epilogue can reload them from the same base in the same order.
            uint @ea = @r20b0ac - 0x18;
            Memory.Write32(@ea, ctx.R3);
            Memory.Write32(@ea + 0x4, ctx.R4);
            Memory.Write32(@ea + 0x8, ctx.R5);
            Memory.Write32(@ea + 0xc, ctx.R6);
            Memory.Write32(@ea + 0x10, ctx.R7);
            Memory.Write32(@ea + 0x14, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(@ea, 6, true);
            ctx.R13 = @r20b0ac - 0x18;
            // A second 0x48-byte frame: [SP] later holds FUN_0200ACA8's result, and SP+4..SP+0x47
            // holds the 0x44-byte record.
            ctx.R13 = ctx.R13 - 0x48;
            ctx.R4 = ctx.R1;
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R2;
            uint @r10b0b2 = ctx.R4;
            uint @r20b0b2 = 0;
            uint @r30b0b2 = @r10b0b2 - @r20b0b2;
            // Comparing R4 with 0: C is always set and V is always clear for a subtract of zero,
            // so only Z carries information; it is set when the caller passed R1 = 0.
            ctx.N = (int)@r30b0b2 < 0;
            ctx.Z = @r30b0b2 == 0;
            ctx.C = @r10b0b2 >= @r20b0b2;
            ctx.V = (int)((@r10b0b2 ^ @r20b0b2) & (@r10b0b2 ^ @r30b0b2)) < 0;
            // With no R4, record setup is skipped; R7 is assigned later from FUN_02004984 on every
            // path, so it is never read uninitialised.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b0e8, true);
                goto L_0x0200b0e8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b0a0, 3, true) + CPUTiming.FetchCycles(0x0200b0c0, 3, true);
            // FUN_01FF98E8 receives R0 = SP+4 (the record), R1 = 0 and R2 = 0x44, the record's
            // size. R7 is zeroed first and reused as the zero value for the stores that follow.
            ctx.R0 = ctx.R13 + 0x4;
            ctx.R1 = 0;
            ctx.R2 = 0x44;
            uint @r10b0bc = 0;
            ctx.N = (int)@r10b0bc < 0;
            ctx.Z = @r10b0bc == 0;
            ctx.R7 = @r10b0bc;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0200b0c7;
            Recomp.PushActiveCall(0x0200b0c6);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b0c6))
                return;
            L_0x0200b0c6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b0c0, 13, true) + CPUTiming.FetchCycles(0x0200b0e0, 4, true);
            // Record layout relative to SP+4: halfword 0x82 at +0, 0 at +2, 0x19 at +4 and the
            // caller's R0 at +6; words of 0 at +8 and +0xC; halfwords 0 at +0x10 and +0x12 and
            // 0xFFFF at +0x1A; and the caller's R2 at +0x1C, written via SP+0x20.
            ctx.R1 = 0x82;
            ctx.R0 = ctx.R13 + 0x4;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            Memory.Write16(ctx.R0 + 0x2, (ushort)ctx.R7);
            uint @r10b0da = 0x19;
            ctx.N = (int)@r10b0da < 0;
            ctx.Z = @r10b0da == 0;
            ctx.R1 = @r10b0da;
            Memory.Write16(ctx.R0 + 0x4, (ushort)ctx.R1);
            Memory.Write16(ctx.R0 + 0x6, (ushort)ctx.R5);
            Memory.Write32(ctx.R13 + 0xc, ctx.R7);
            Memory.Write32(ctx.R13 + 0x10, ctx.R7);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200b13c);
            ctx.R1 = 0xffff;
            Memory.Write16(ctx.R0 + 0x10, (ushort)ctx.R7);
            Memory.Write16(ctx.R0 + 0x1a, (ushort)ctx.R1);
            Memory.Write32(ctx.R13 + 0x20, ctx.R6);
            Memory.Write16(ctx.R0 + 0x12, (ushort)ctx.R7);
            // FUN_02004AEC gets the address SP+0x18, which is offset +0x14 inside the record.
            ctx.R0 = ctx.R13 + 0x18;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004aec, true);
            ctx.R14 = 0x0200b0e9;
            Recomp.PushActiveCall(0x0200b0e8);
            Funcs.FUN_02004AEC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b0e8))
                return;
            L_0x0200b0e8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b0e0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984, false);
            ctx.R14 = 0x0200b0ed;
            Recomp.PushActiveCall(0x0200b0ec);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b0ec))
                return;
            L_0x0200b0ec:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b0e0, 3, true);
            // Adding zero copies R0 into R7 and sets N and Z from it, while clearing C and V. R7
            // keeps FUN_02004984's result until it is passed to FUN_02004998 on either exit path.
            uint @r10b122 = ctx.R0;
            uint @r20b122 = 0;
            uint @r30b122 = @r10b122 + @r20b122;
            ctx.N = (int)@r30b122 < 0;
            ctx.Z = @r30b122 == 0;
            ctx.C = @r30b122 < @r10b122;
            ctx.V = (int)((@r10b122 ^ @r30b122) & (@r20b122 ^ @r30b122)) < 0;
            ctx.R7 = @r30b122;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200aca8, true);
            ctx.R14 = 0x0200b0f3;
            Recomp.PushActiveCall(0x0200b0f2);
            Funcs.FUN_0200ACA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b0f2))
                return;
            L_0x0200b0f2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b0e0, 3, true);
            // The result is parked at [SP] because R0 is overwritten by the FUN_02004998 call on
            // the nonzero path and must be reloaded before returning.
            Memory.Write32(ctx.R13, ctx.R0);
            uint @r10b134 = ctx.R0;
            uint @r20b134 = 0;
            uint @r30b134 = @r10b134 - @r20b134;
            ctx.N = (int)@r30b134 < 0;
            ctx.Z = @r30b134 == 0;
            ctx.C = @r10b134 >= @r20b134;
            ctx.V = (int)((@r10b134 ^ @r20b134) & (@r10b134 ^ @r30b134)) < 0;
            // A zero result from FUN_0200ACA8 leads to the table-update path; any other value is
            // returned to the caller unchanged.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b104, true);
                goto L_0x0200b104;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b0e0, 3, true);
            uint @r10b140 = ctx.R7;
            uint @r20b140 = 0;
            uint @r30b140 = @r10b140 + @r20b140;
            ctx.N = (int)@r30b140 < 0;
            ctx.Z = @r30b140 == 0;
            ctx.C = @r30b140 < @r10b140;
            ctx.V = (int)((@r10b140 ^ @r30b140) & (@r20b140 ^ @r30b140)) < 0;
            ctx.R0 = @r30b140;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
            ctx.R14 = 0x0200b0ff;
            Recomp.PushActiveCall(0x0200b0fe);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b0fe))
                return;
            L_0x0200b0fe:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b0e0, 1, true) + CPUTiming.FetchCycles(0x0200b100, 2, true) + 1L;
            // The value restored into R0 is the nonzero FUN_0200ACA8 result saved earlier, so this
            // exit returns it.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R13 = ctx.R13 + 0x48;
            uint @r10b146 = ctx.R13;
            uint @r10b147 = @r10b146;
            ctx.R3 = (uint)Memory.Read32(@r10b147);
            ctx.R4 = (uint)Memory.Read32(@r10b147 + 0x4);
            ctx.R5 = (uint)Memory.Read32(@r10b147 + 0x8);
            ctx.R6 = (uint)Memory.Read32(@r10b147 + 0xc);
            ctx.R7 = (uint)Memory.Read32(@r10b147 + 0x10);
            uint @r10b14e = (uint)Memory.Read32(@r10b147 + 0x14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(@r10b147, 6, false);
            // The popped LR decides where control goes. For example, a value of 0x0200B12F masks
            // to 0x0200B12E and resumes at that label inside this routine.
            ctx.R13 = @r10b146 + 0x18;
            Scheduler.Cycles += CPUTiming.JumpCycles(@r10b14e, (@r10b14e & 1) != 0);
            if ((@r10b14e & ~0x1u) != @rXXX) {
                switch (@r10b14e & ~0x1u) {
                    case 0x0200b0e8:
                        goto L_0x0200b0e8;
                    case 0x0200b104:
                        goto L_0x0200b104;
                    case 0x0200b12e:
                        goto L_0x0200b12e;
                }
                // After masking, 0x0200B0AE to 0x0200B13F is this routine's own range; addresses
                // below 0x0200B0AE wrap to large unsigned values and fail the test. Targets in
                // that range without a matching label are rejected; anything outside is treated as
                // an indirect tail jump.
                if ((@r10b14e & ~0x1u) - 0x0200b0aeu <= 0x91) throw Recomp.JumpError("FUN_0200B0AC", 0x0200b102, @r10b14e);
                uint _tailCallee = ctx.R14;
                Recomp.IndirectJump(ctx, @r10b14e);
                Recomp.TailJump(ctx, _tailCallee, @rXXX);
            }
            // Normal return: CPSR bit 5 (the Thumb bit, 0x20) is set from bit 0 of the popped
            // address, so an even return address resumes in ARM state.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((@r10b14e & 1u) << 5), 0b11111111);
            return;
            L_0x0200b104:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b100, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ac9c, true);
            ctx.R14 = 0x0200b109;
            Recomp.PushActiveCall(0x0200b108);
            Funcs.FUN_0200AC9C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b108))
                return;
            L_0x0200b108:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b100, 10, true);
            // With B as FUN_0200AC9C's result and i as the caller's R0, R4 is stored at B+0xCC+4i
            // and R6 at B+0x10C+4i (0x43<<2 = 0x10C). For example, i = 2 gives B+0xD4 and B+0x114.
            ctx.R1 = ctx.R5 << 0x2;
            ctx.R1 = ctx.R0 + ctx.R1;
            ctx.R0 = ctx.R1;
            ctx.R0 = ctx.R0 + 0xcc;
            Memory.Write32(ctx.R0, ctx.R4);
            ctx.R0 = 0x43;
            ctx.R0 = ctx.R0 << 0x2;
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R6);
            uint @r10b192 = ctx.R4;
            uint @r20b192 = 0;
            uint @r30b192 = @r10b192 - @r20b192;
            ctx.N = (int)@r30b192 < 0;
            ctx.Z = @r30b192 == 0;
            ctx.C = @r10b192 >= @r20b192;
            ctx.V = (int)((@r10b192 ^ @r20b192) & (@r10b192 ^ @r30b192)) < 0;
            // With no R4, both stored entries are still written, but the record is never completed
            // or passed on.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b12e, true);
                goto L_0x0200b12e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b100, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b018, true);
            ctx.R14 = 0x0200b121;
            Recomp.PushActiveCall(0x0200b120);
            Funcs.FUN_0200B018(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b120))
                return;
            L_0x0200b120:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b120, 4, true);
            // R5 now points at the record (SP+4), so the two results below land at record offsets
            // +0x22 and +0x20.
            ctx.R5 = ctx.R13 + 0x4;
            Memory.Write16(ctx.R5 + 0x22, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200aff4, true);
            ctx.R14 = 0x0200b129;
            Recomp.PushActiveCall(0x0200b128);
            Funcs.FUN_0200AFF4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b128))
                return;
            L_0x0200b128:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b120, 3, true);
            Memory.Write16(ctx.R5 + 0x20, (ushort)ctx.R0);
            // R4 is called as a function pointer through LookupFunc, with R0 = the record. Unlike
            // the direct calls, no active-call entry is pushed, but resumption still targets
            // 0x0200B12E.
            ctx.R0 = ctx.R13 + 0x4;
            uint @r10b1ac = ctx.R4;
            ctx.R14 = 0x0200b12f;
            Scheduler.Cycles += CPUTiming.JumpCycles(@r10b1ac, (@r10b1ac & 1) != 0);
            ctx.R14 = 0x0200b12f;
            Recomp.LookupFunc(@r10b1ac)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b12e))
                return;
            L_0x0200b12e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b120, 3, true);
            // R7 holds the FUN_02004984 result here on both routes, via the R4 call or via the
            // jump taken when R4 is zero.
            uint @r10b1b4 = ctx.R7;
            uint @r20b1b4 = 0;
            uint @r30b1b4 = @r10b1b4 + @r20b1b4;
            ctx.N = (int)@r30b1b4 < 0;
            ctx.Z = @r30b1b4 == 0;
            ctx.C = @r30b1b4 < @r10b1b4;
            ctx.V = (int)((@r10b1b4 ^ @r30b1b4) & (@r20b1b4 ^ @r30b1b4)) < 0;
            ctx.R0 = @r30b1b4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
            ctx.R14 = 0x0200b135;
            Recomp.PushActiveCall(0x0200b134);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b134))
                return;
            L_0x0200b134:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b120, 3, true) + 1L;
            // This path always returns 0 in R0; the epilogue that follows matches the earlier one,
            // with its own jump-error site address.
            uint @r10b1be = 0;
            ctx.N = (int)@r10b1be < 0;
            ctx.Z = @r10b1be == 0;
            ctx.R0 = @r10b1be;
            ctx.R13 = ctx.R13 + 0x48;
            uint @r10b1c3 = ctx.R13;
            uint @r10b1c4 = @r10b1c3;
            ctx.R3 = (uint)Memory.Read32(@r10b1c4);
            ctx.R4 = (uint)Memory.Read32(@r10b1c4 + 0x4);
            ctx.R5 = (uint)Memory.Read32(@r10b1c4 + 0x8);
            ctx.R6 = (uint)Memory.Read32(@r10b1c4 + 0xc);
            ctx.R7 = (uint)Memory.Read32(@r10b1c4 + 0x10);
            uint @r10b1cb = (uint)Memory.Read32(@r10b1c4 + 0x14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(@r10b1c4, 6, false);
            ctx.R13 = @r10b1c3 + 0x18;
            Scheduler.Cycles += CPUTiming.JumpCycles(@r10b1cb, (@r10b1cb & 1) != 0);
            if ((@r10b1cb & ~0x1u) != @rXXX) {
                switch (@r10b1cb & ~0x1u) {
                    case 0x0200b0e8:
                        goto L_0x0200b0e8;
                    case 0x0200b104:
                        goto L_0x0200b104;
                    case 0x0200b12e:
                        goto L_0x0200b12e;
                }
                if ((@r10b1cb & ~0x1u) - 0x0200b0aeu <= 0x91) throw Recomp.JumpError("FUN_0200B0AC", 0x0200b138, @r10b1cb);
                uint _tailCallee = ctx.R14;
                Recomp.IndirectJump(ctx, @r10b1cb);
                Recomp.TailJump(ctx, _tailCallee, @rXXX);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((@r10b1cb & 1u) << 5), 0b11111111);
        }
    }
}
