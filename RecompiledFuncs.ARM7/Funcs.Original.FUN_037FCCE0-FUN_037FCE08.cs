/*
 * Runs guest ARM7 routines against a shared object addressed by a base register; the object's
 * words at offsets 16, 20, 24 and 28 act as a buffer pointer, a limit, a start index and a count.
 * FUN_037FCCE0 stores R5 into the buffer and raises the count when the count is below the limit.
 * FUN_037FCD2C takes the word at the start index out. FUN_037FCDC8, FUN_037FCE08 and
 * static_1_037FCDE8 read that word without removing it. On an empty buffer the read paths either
 * return 0 or, when bit 0 of R2 is set, call FUN_037FC860 and check again. Registers live in a
 * six-word stack frame, Scheduler.Cycles is charged per block, and each call is wrapped so an
 * unwind can leave and later re-enter at the label after that call.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static unsafe partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Expects R6 to point at the object, R5 to hold the value to store, R4 to hold the value
        /// passed to FUN_037FE598, and R13 to point at a six-word frame (R3–R7, R14) already pushed
        /// by whoever entered. It pops that frame on exit and returns 1 in R0, unless the limit
        /// check hands off to static_1_037FCCC0.
        /// </summary>
        public static void FUN_037FCCE0(RecompContext ctx) {
            Recomp.NoteEntry(0x037FCCE0);
            // Return address with the Thumb bit cleared; the epilogue compares the popped link
            // value against it to tell a normal return from a jump elsewhere.
            uint _raReturn = ctx.R14 & ~(uint)1;
            // When an unwind left this method in the middle of a call, re-entry skips straight to
            // the label after that call instead of redoing the earlier steps.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x037FCCE4)) goto Lcontinue_0x037FCCE4;
                if (Recomp.TakePendingResume(0x037FCCF8)) goto Lcontinue_0x037FCCF8;
                if (Recomp.TakePendingResume(0x037FCD00)) goto Lcontinue_0x037FCD00;
            }
            // The block's cycle cost is added first; once the running total reaches the
            // scheduler's next event, pending events are handled before any guest memory is
            // touched.
            Scheduler.Cycles += 12;
            Recomp.NoteBlock(ctx, 0x037FCCE0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x037FCCE0);
            ctx.R2 = Loads.Word((uint)(ctx.R6 + 28));
            ctx.R1 = Loads.Word((uint)(ctx.R6 + 20));
            // Flags from R1 − R2 (limit minus count), set as an ARM compare would; V is set only
            // when the operands differ in sign and the result's sign differs from R1's.
            ctx.N = ((int)(ctx.R1 - ctx.R2) < 0);
            ctx.Z = ((uint)(ctx.R1 - ctx.R2) == 0);
            ctx.C = unchecked((uint)ctx.R1 >= (uint)ctx.R2);
            ctx.V = ((int)((ctx.R1 ^ ctx.R2) & (ctx.R1 ^ (uint)(ctx.R1 - ctx.R2))) < 0);
            // Signed less-or-equal: the limit does not exceed the count, so there is no room.
            // Example: limit 4 and count 4 set Z and take this path; limit 4 and count 2 give N =
            // V = false and fall through.
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += 4;
                uint _ths = ctx.R14;
                // Hands control to static_1_037FCCC0 with the frame still on the stack; TailJump
                // then settles the return from the saved link value and the entry return address.
                Funcs.static_1_037FCCC0(ctx);
                Recomp.TailJump(ctx, _ths, _raReturn);
                return;
            }
            Scheduler.Cycles += 8;
            // R0 = start index + count, and R1 still holds the limit when FUN_037FB5AC runs; after
            // it returns, R1 is used as the slot index.
            ctx.R0 = Loads.Word((uint)(ctx.R6 + 24));
            ctx.R0 = ctx.R0 + ctx.R2;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FCCE4;
            Recomp.PushActiveCall(0x037FCCE4);
            Funcs.FUN_037FB5AC(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and should not resume here, return at once so it keeps
            // propagating; a later re-entry lands on the label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FCCE4)) return;
        Lcontinue_0x037FCCE4:
            Scheduler.Cycles += 18;
            ctx.R2 = Loads.Word((uint)(ctx.R6 + 16));
            ctx.R0 = ctx.R6 + 8;
            // Stores R5 at buffer + index × 4, with the index taken from R1 as FUN_037FB5AC left
            // it; e.g. buffer 0x02000000 and index 3 write to 0x0200000C.
            Memory.Write32((uint)(ctx.R2 + (ctx.R1 << 2)), ctx.R5);
            ctx.R1 = Loads.Word((uint)(ctx.R6 + 28));
            // The count goes up by one only after the word has been stored.
            ctx.R1 = ctx.R1 + 1;
            Memory.Write32((uint)(ctx.R6 + 28), ctx.R1);
            Scheduler.Cycles += 4;
            // FUN_037FC8B4 receives object base + 8 in R0, which was set before the store.
            ctx.R14 = 0x037FCCF8;
            Recomp.PushActiveCall(0x037FCCF8);
            Funcs.FUN_037FC8B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FCCF8)) return;
        Lcontinue_0x037FCCF8:
            Scheduler.Cycles += 4;
            // R4 is passed unchanged to FUN_037FE598 before the routine returns.
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FCD00;
            Recomp.PushActiveCall(0x037FCD00);
            Funcs.FUN_037FE598(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FCD00)) return;
        Lcontinue_0x037FCD00:
            Scheduler.Cycles += 8;
            // Returns 1 in R0 for the stored case.
            ctx.R0 = 1;
            {
                // Pops R3–R7 and the link value from the six-word frame, and credits back cycles
                // for six sequential accesses as CPUTiming.SequentialSaving reports them.
                uint _p = ctx.R13;
                ctx.R3 = Memory.Read32(_p);
				ctx.R4 = Memory.Read32(_p + 4);
				ctx.R5 = Memory.Read32(_p + 8);
				ctx.R6 = Memory.Read32(_p + 12);
				ctx.R7 = Memory.Read32(_p + 16);
				ctx.R14 = Memory.Read32(_p + 20);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(_p, 6);
				ctx.R13 = _p + 24;
			}
            uint _ra = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_ra, thumb: (_ra & 1) != 0);
            // A popped link value that differs from the entry return address means the guest
            // returns somewhere else: a target inside this routine's own address range raises
            // JumpError, and any other target is dispatched through IndirectJump and then
            // TailJump.
            if ((_ra & ~(uint)1) != _raReturn) {
                if ((_ra & ~(uint)1) >= 0x037FCCE2 && (_ra & ~(uint)1) < 0x037FCD2C)
                    throw Recomp.JumpError("FUN_037FCCE0", 0x037FCD28, _ra);
                uint _thi = ctx.R14;
                Recomp.IndirectJump(ctx, _ra);
                Recomp.TailJump(ctx, _thi, _raReturn);
            }
            // Sets the CPSR T bit (bit 5) from bit 0 of the link value, so a return to an odd
            // address resumes in Thumb state; e.g. R14 = 0x02001235 sets bit 5.
            ctx.WriteCPSR(((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1) << 5)), 0xFF);
        
        }
        /// <summary>
        /// Only pops the six-word frame and returns; R0 is left as the caller set it.
        /// </summary>
        public static void static_1_037FCD24(RecompContext ctx) {
            Recomp.NoteEntry(0x037FCD24);
            uint _raReturn = ctx.R14 & ~(uint)1;
            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 0x037FCD24);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x037FCD24);
            {
                uint _p = ctx.R13;
                ctx.R3 = Memory.Read32(_p);
				ctx.R4 = Memory.Read32(_p + 4);
				ctx.R5 = Memory.Read32(_p + 8);
				ctx.R6 = Memory.Read32(_p + 12);
				ctx.R7 = Memory.Read32(_p + 16);
				ctx.R14 = Memory.Read32(_p + 20);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(_p, 6);
				ctx.R13 = _p + 24;
			}
            uint _ra = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_ra, thumb: (_ra & 1) != 0);
            if ((_ra & ~(uint)1) != _raReturn) {
                if ((_ra & ~(uint)1) >= 0x037FCD26 && (_ra & ~(uint)1) < 0x037FCD2C)
                    throw Recomp.JumpError("static_1_037FCD24", 0x037FCD28, _ra);
                uint _thi = ctx.R14;
                Recomp.IndirectJump(ctx, _ra);
                Recomp.TailJump(ctx, _thi, _raReturn);
            }
            ctx.WriteCPSR(((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1) << 5)), 0xFF);
        
        }
        /// <summary>
        /// Takes one word from the buffer of the object in R0. R1 is an output address, where 0
        /// means no output. Bit 0 of R2 selects waiting: when clear, a zero count returns 0 at
        /// once; when set, FUN_037FC860 is called and the count is checked again. Returns 1 after
        /// removing a word.
        /// </summary>
        public static void FUN_037FCD2C(RecompContext ctx) {
            Recomp.NoteEntry(0x037FCD2C);
            uint _raReturn = ctx.R14 & ~(uint)1;
            // The nine continuation labels cover every call return and the loop's branch targets,
            // so a resumed unwind can re-enter at any of them.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x037FCD40)) goto Lcontinue_0x037FCD40;
                if (Recomp.TakePendingResume(0x037FCD4C)) goto Lcontinue_0x037FCD4C;
                if (Recomp.TakePendingResume(0x037FCD5C)) goto Lcontinue_0x037FCD5C;
                if (Recomp.TakePendingResume(0x037FCD64)) goto Lcontinue_0x037FCD64;
                if (Recomp.TakePendingResume(0x037FCD6C)) goto Lcontinue_0x037FCD6C;
                if (Recomp.TakePendingResume(0x037FCD9C)) goto Lcontinue_0x037FCD9C;
                if (Recomp.TakePendingResume(0x037FCDB4)) goto Lcontinue_0x037FCDB4;
                if (Recomp.TakePendingResume(0x037FCDBC)) goto Lcontinue_0x037FCDBC;
                if (Recomp.TakePendingResume(0x037FCDC0)) goto Lcontinue_0x037FCDC0;
            }
            Scheduler.Cycles += 10;
            Recomp.NoteBlock(ctx, 0x037FCD2C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x037FCD2C);
            {
                // Pushes R3–R7 and the link value as one 24-byte frame below R13, lowest register
                // at the lowest address; every exit path pops this same frame.
                uint _p = ctx.R13 - 24;
                Memory.Write32(_p, ctx.R3);
				Memory.Write32(_p + 4, ctx.R4);
				Memory.Write32(_p + 8, ctx.R5);
				Memory.Write32(_p + 12, ctx.R6);
				Memory.Write32(_p + 16, ctx.R7);
				Memory.Write32(_p + 20, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(_p, 6);
				ctx.R13 = _p;
			}
            // R7 = flags, R6 = object, R5 = output address; these registers hold across the calls
            // below.
            ctx.R7 = ctx.R2;
            ctx.R6 = ctx.R0;
            ctx.R5 = ctx.R1;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FCD40;
            Recomp.PushActiveCall(0x037FCD40);
            Funcs.FUN_037FE584(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FCD40)) return;
        Lcontinue_0x037FCD40:
            Scheduler.Cycles += 6;
            // The FUN_037FE584 result is kept in R4 and passed to FUN_037FE598 on both the empty
            // exit and the success exit.
            ctx.R4 = ctx.R0;
            // Only bit 0 of the flags is kept; e.g. R2 = 3 leaves 1, so the routine waits.
            ctx.R7 = ctx.R7 & 1;
            Scheduler.Cycles += 4;
            // Goes to the count check first; the empty branch just below is reached only from
            // there.
            goto Lcontinue_0x037FCD6C;
        Lcontinue_0x037FCD4C:
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 0x037FCD4C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x037FCD4C);
            {
                uint _sa = ctx.R7;
                uint _sb = 0;
                ctx.N = ((int)(_sa - _sb) < 0);
                ctx.Z = ((_sa - _sb) == 0);
                ctx.C = unchecked(_sa >= _sb);
                ctx.V = ((int)((_sa ^ _sb) & (_sa ^ (_sa - _sb))) < 0);
            }
            // With the wait flag set, control goes to the wait-and-retry step instead of failing.
            if (!(bool)(ctx.Z)) {
                Scheduler.Cycles += 4;
                goto Lcontinue_0x037FCD64;
            }
            Scheduler.Cycles += 4;
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FCD5C;
            Recomp.PushActiveCall(0x037FCD5C);
            Funcs.FUN_037FE598(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FCD5C)) return;
        Lcontinue_0x037FCD5C:
            Scheduler.Cycles += 4;
            // Empty and not waiting: returns 0 and skips the removal.
            ctx.R0 = 0;
            Scheduler.Cycles += 4;
            goto Lcontinue_0x037FCDC0;
        Lcontinue_0x037FCD64:
            Scheduler.Cycles += 4;
            // FUN_037FC860 gets object base + 8; control then falls into the count check again, so
            // the loop repeats until the count is nonzero or an unwind leaves.
            ctx.R0 = ctx.R6 + 8;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FCD6C;
            Recomp.PushActiveCall(0x037FCD6C);
            Funcs.FUN_037FC860(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FCD6C)) return;
        Lcontinue_0x037FCD6C:
            Scheduler.Cycles += 8;
            // Reads the count at +28; zero means empty and goes to the wait-or-fail branch.
            ctx.R0 = Loads.Word((uint)(ctx.R6 + 28));
            ctx.Z = ((uint)(ctx.R0) == 0);
            if (ctx.Z) {
                Scheduler.Cycles += 4;
                goto Lcontinue_0x037FCD4C;
            }
            Scheduler.Cycles += 22;
            {
                uint _sa = ctx.R5;
                uint _sb = 0;
                ctx.N = ((int)(_sa - _sb) < 0);
                ctx.Z = ((_sa - _sb) == 0);
                ctx.C = unchecked(_sa >= _sb);
                ctx.V = ((int)((_sa ^ _sb) & (_sa ^ (_sa - _sb))) < 0);
            }
            // The four conditional steps run only for a nonzero output address: they load the
            // buffer (+16) and start index (+24), read buffer[start], and store it through R5.
            // With R5 = 0, nothing is read from the buffer.
            if (!(bool)(ctx.Z)) {
                Scheduler.Cycles += 2;
                ctx.R1 = Loads.Word((uint)(ctx.R6 + 16));
            }
            if (!(bool)(ctx.Z)) {
                Scheduler.Cycles += 2;
                ctx.R0 = Loads.Word((uint)(ctx.R6 + 24));
            }
            if (!(bool)(ctx.Z)) {
                Scheduler.Cycles += 2;
                ctx.R0 = Loads.Word((uint)(ctx.R1 + (ctx.R0 << 2)));
            }
            if (!(bool)(ctx.Z))
                Memory.Write32(ctx.R5, ctx.R0);
            // R0 = start + 1 and R1 = limit; FUN_037FB5AC's R1 result becomes the new start index.
            ctx.R0 = Loads.Word((uint)(ctx.R6 + 24));
            ctx.R1 = Loads.Word((uint)(ctx.R6 + 20));
            ctx.R0 = ctx.R0 + 1;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FCD9C;
            Recomp.PushActiveCall(0x037FCD9C);
            Funcs.FUN_037FB5AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FCD9C)) return;
        Lcontinue_0x037FCD9C:
            Scheduler.Cycles += 14;
            ctx.R2 = Loads.Word((uint)(ctx.R6 + 28));
            // FUN_037FC8B4 gets the object base itself here, not base + 8.
            ctx.R0 = ctx.R6;
            ctx.R2 = ctx.R2 - 1;
            // Writes the new start index and lowers the count by one; the count was checked
            // nonzero at the top of this step.
            Memory.Write32(ctx.R6 + 24, ctx.R1);
            Memory.Write32(ctx.R6 + 28, ctx.R2);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FCDB4;
            Recomp.PushActiveCall(0x037FCDB4);
            Funcs.FUN_037FC8B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FCDB4)) return;
        Lcontinue_0x037FCDB4:
            Scheduler.Cycles += 4;
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FCDBC;
            Recomp.PushActiveCall(0x037FCDBC);
            Funcs.FUN_037FE598(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FCDBC)) return;
        Lcontinue_0x037FCDBC:
            Scheduler.Cycles += 2;
            // Success returns 1.
            ctx.R0 = 1;
        Lcontinue_0x037FCDC0:
            do {
                Scheduler.Cycles += 6;
                {
                    uint _p = ctx.R13;
                    ctx.R3 = Memory.Read32(_p);
					ctx.R4 = Memory.Read32(_p + 4);
					ctx.R5 = Memory.Read32(_p + 8);
					ctx.R6 = Memory.Read32(_p + 12);
					ctx.R7 = Memory.Read32(_p + 16);
					ctx.R14 = Memory.Read32(_p + 20);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(_p, 6);
					ctx.R13 = _p + 24;
				}
                uint _ra = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_ra, thumb: (_ra & 1) != 0);
                if ((_ra & ~(uint)1) == _raReturn)
                    break;
                switch (_ra & ~(uint)1) {
                    case 0x037FCD4C: goto Lcontinue_0x037FCD4C;
                    case 0x037FCD64: goto Lcontinue_0x037FCD64;
                    case 0x037FCD6C: goto Lcontinue_0x037FCD6C;
                    case 0x037FCDC0: goto Lcontinue_0x037FCDC0;
                    default:
                        if ((_ra & ~(uint)1) >= 0x037FCD2E && (_ra & ~(uint)1) < 0x037FCDC8)
                            throw Recomp.JumpError("FUN_037FCD2C", 0x037FCDC4, _ra);
                        uint _thi = ctx.R14;
                        Recomp.IndirectJump(ctx, _ra);
                        Recomp.TailJump(ctx, _thi, _raReturn);
                        break;
                }
            } while (false);
            ctx.WriteCPSR(((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1) << 5)), 0xFF);
        
        }
        /// <summary>
        /// Takes the same inputs as FUN_037FCD2C with registers arranged differently: the object in
        /// R7, the output address in R4, the wait flag in R6, and the FUN_037FE584 result in R5.
        /// FUN_037FCE08 and static_1_037FCDE8 read these registers and pop the frame pushed here.
        /// </summary>
        public static void FUN_037FCDC8(RecompContext ctx) {
            Recomp.NoteEntry(0x037FCDC8);
            uint _raReturn = ctx.R14 & ~(uint)1;
            // A pending resume at the return of FUN_037FE584 skips the push and the call, because
            // the frame was already pushed.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037FCDDC)) {
            Scheduler.Cycles += 10;
            Recomp.NoteBlock(ctx, 0x037FCDC8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x037FCDC8);
            {
                uint _p = ctx.R13 - 24;
                Memory.Write32(_p, ctx.R3);
				Memory.Write32(_p + 4, ctx.R4);
				Memory.Write32(_p + 8, ctx.R5);
				Memory.Write32(_p + 12, ctx.R6);
				Memory.Write32(_p + 16, ctx.R7);
				Memory.Write32(_p + 20, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(_p, 6);
				ctx.R13 = _p;
			}
            ctx.R6 = ctx.R2;
            ctx.R7 = ctx.R0;
            ctx.R4 = ctx.R1;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FCDDC;
            Recomp.PushActiveCall(0x037FCDDC);
            Funcs.FUN_037FE584(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FCDDC)) return;
            }
            Scheduler.Cycles += 6;
            ctx.R5 = ctx.R0;
            // Keeps only bit 0 of R2 as the wait flag.
            ctx.R6 = ctx.R6 & 1;
            Scheduler.Cycles += 4;
            uint _ths = ctx.R14;
            // Continues into the count check; TailJump settles where control goes once it returns.
            Funcs.FUN_037FCE08(ctx);
            Recomp.TailJump(ctx, _ths, _raReturn);
        
        }
        /// <summary>
        /// Empty-buffer branch of the read-only path. With R6 clear, it passes R5 to FUN_037FE598,
        /// sets R0 = 0 and exits through static_1_037FCE34. With R6 set, it calls FUN_037FC860 on
        /// object + 8 and calls FUN_037FCE08 again.
        /// </summary>
        public static void static_1_037FCDE8(RecompContext ctx) {
            Recomp.NoteEntry(0x037FCDE8);
            uint _raReturn = ctx.R14 & ~(uint)1;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x037FCDF8)) goto Lcontinue_0x037FCDF8;
                if (Recomp.TakePendingResume(0x037FCE00)) goto Lcontinue_0x037FCE00;
            }
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 0x037FCDE8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x037FCDE8);
            {
                uint _sa = ctx.R6;
                uint _sb = 0;
                ctx.N = ((int)(_sa - _sb) < 0);
                ctx.Z = ((_sa - _sb) == 0);
                ctx.C = unchecked(_sa >= _sb);
                ctx.V = ((int)((_sa ^ _sb) & (_sa ^ (_sa - _sb))) < 0);
            }
            if (!(bool)(ctx.Z)) {
                Scheduler.Cycles += 4;
                goto Lcontinue_0x037FCE00;
            }
            Scheduler.Cycles += 4;
            ctx.R0 = ctx.R5;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FCDF8;
            Recomp.PushActiveCall(0x037FCDF8);
            Funcs.FUN_037FE598(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FCDF8)) return;
        Lcontinue_0x037FCDF8:
            Scheduler.Cycles += 4;
            ctx.R0 = 0;
            Scheduler.Cycles += 4;
            uint _ths = ctx.R14;
            Funcs.static_1_037FCE34(ctx);
            Recomp.TailJump(ctx, _ths, _raReturn);
            return;
        Lcontinue_0x037FCE00:
            Scheduler.Cycles += 4;
            ctx.R0 = ctx.R7 + 8;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FCE08;
            Recomp.PushActiveCall(0x037FCE08);
            Funcs.FUN_037FC860(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FCE08)) return;
            // The retry is a nested C# call rather than a jump, so each empty wait adds a frame to
            // the host call stack until a word is present.
            Funcs.FUN_037FCE08(ctx);
        
        }
        /// <summary>
        /// Expects the frame from FUN_037FCDC8 on the stack and R7, R4, R5 and R6 as set there. A
        /// nonzero count copies the word at the start index to the output address when R4 is
        /// nonzero, leaves +24 and +28 untouched, and returns 1. A zero count defers to
        /// static_1_037FCDE8.
        /// </summary>
        public static void FUN_037FCE08(RecompContext ctx) {
            Recomp.NoteEntry(0x037FCE08);
            uint _raReturn = ctx.R14 & ~(uint)1;
            // Resuming after FUN_037FE598 skips straight to the return-1 epilogue.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037FCE30)) {
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x037FCE08);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x037FCE08);
            ctx.R0 = Loads.Word((uint)(ctx.R7 + 28));
            {
                uint _sa = ctx.R0;
                uint _sb = 0;
                ctx.N = ((int)(_sa - _sb) < 0);
                ctx.Z = ((_sa - _sb) == 0);
                ctx.C = unchecked(_sa >= _sb);
                ctx.V = ((int)((_sa ^ _sb) & (_sa ^ (_sa - _sb))) < 0);
            }
            // Z is recomputed from R0 here and matches the value set just above.
            if (ctx.Z = ((uint)(ctx.R0) == 0)) {
                Scheduler.Cycles += 4;
                uint _ths = ctx.R14;
                Funcs.static_1_037FCDE8(ctx);
                Recomp.TailJump(ctx, _ths, _raReturn);
                return;
            }
            Scheduler.Cycles += 14;
            {
                uint _sa = ctx.R4;
                uint _sb = 0;
                ctx.N = ((int)(_sa - _sb) < 0);
                ctx.Z = ((_sa - _sb) == 0);
                ctx.C = unchecked(_sa >= _sb);
                ctx.V = ((int)((_sa ^ _sb) & (_sa ^ (_sa - _sb))) < 0);
            }
            // With a nonzero R4, loads the buffer and start index and copies buffer[start] to *R4;
            // e.g. start 2 reads buffer + 8.
            if (!(bool)(ctx.Z)) {
                Scheduler.Cycles += 2;
                ctx.R1 = Loads.Word((uint)(ctx.R7 + 16));
            }
            if (!(bool)(ctx.Z)) {
                Scheduler.Cycles += 2;
                ctx.R0 = Loads.Word((uint)(ctx.R7 + 24));
            }
            if (!(bool)(ctx.Z)) {
                Scheduler.Cycles += 2;
                ctx.R0 = Loads.Word((uint)(ctx.R1 + (ctx.R0 << 2)));
            }
            if (!(bool)(ctx.Z))
                Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = ctx.R5;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FCE30;
            Recomp.PushActiveCall(0x037FCE30);
            Funcs.FUN_037FE598(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FCE30)) return;
            }
            Scheduler.Cycles += 8;
            // Returns 1 whenever a word was present, whether or not it was copied out.
            ctx.R0 = 1;
            {
                uint _p = ctx.R13;
                ctx.R3 = Memory.Read32(_p);
				ctx.R4 = Memory.Read32(_p + 4);
				ctx.R5 = Memory.Read32(_p + 8);
				ctx.R6 = Memory.Read32(_p + 12);
				ctx.R7 = Memory.Read32(_p + 16);
				ctx.R14 = Memory.Read32(_p + 20);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(_p, 6);
				ctx.R13 = _p + 24;
			}
            uint _ra = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_ra, thumb: (_ra & 1) != 0);
            if ((_ra & ~(uint)1) != _raReturn) {
                if ((_ra & ~(uint)1) >= 0x037FCE0A && (_ra & ~(uint)1) < 0x037FCE3C)
                    throw Recomp.JumpError("FUN_037FCE08", 0x037FCE38, _ra);
                uint _thi = ctx.R14;
                Recomp.IndirectJump(ctx, _ra);
                Recomp.TailJump(ctx, _thi, _raReturn);
            }
            ctx.WriteCPSR(((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1) << 5)), 0xFF);
        
        }
        /// <summary>
        /// Pops the six-word frame and returns, keeping R0 from the caller; it serves as the exit
        /// for the empty, non-waiting case, where R0 is 0.
        /// </summary>
        public static void static_1_037FCE34(RecompContext ctx) {
            Recomp.NoteEntry(0x037FCE34);
            uint _raReturn = ctx.R14 & ~(uint)1;
            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 0x037FCE34);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x037FCE34);
            {
                uint _p = ctx.R13;
                ctx.R3 = Memory.Read32(_p);
				ctx.R4 = Memory.Read32(_p + 4);
				ctx.R5 = Memory.Read32(_p + 8);
				ctx.R6 = Memory.Read32(_p + 12);
				ctx.R7 = Memory.Read32(_p + 16);
				ctx.R14 = Memory.Read32(_p + 20);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(_p, 6);
				ctx.R13 = _p + 24;
			}
            uint _ra = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_ra, thumb: (_ra & 1) != 0);
            if ((_ra & ~(uint)1) != _raReturn) {
                if ((_ra & ~(uint)1) >= 0x037FCE36 && (_ra & ~(uint)1) < 0x037FCE3C)
                    throw Recomp.JumpError("static_1_037FCE34", 0x037FCE38, _ra);
                uint _thi = ctx.R14;
                Recomp.IndirectJump(ctx, _ra);
                Recomp.TailJump(ctx, _thi, _raReturn);
            }
            ctx.WriteCPSR(((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1) << 5)), 0xFF);
        
        }
    }
}
