/*
 * Takes an object pointer in R0 and returns 0 or 1 in R0. A nonzero word at object+132 sends it
 * straight to a release step: the handle at +104 goes to FUN_020936EC, that field is cleared, the
 * byte at +100 becomes 1 and the result is 0. Otherwise a countdown at +180 either returns 1 or
 * leads to a chain of calls, then a loop over bytes up to a zero byte, then the same release step.
 * Every callee receives the same ctx, and each call site has a label so an unwind can resume
 * there.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static RecompiledFuncs.ARM9.Funcs.Original;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Guest code runs in Thumb state, so the return addresses it hands to callees (for example
        /// 34368665) have bit 0 set. On entry, R0 must hold the object pointer and R14 the return
        /// address. The 32 bytes below R13 must be writable.
        /// </summary>
        public static void FUN_020C6C84(RecompContext ctx)
        {
            NoteEntry(34368644);
            // The return address with the Thumb bit cleared. Each of the four exits compares the
            // address it pops against this value to tell an ordinary return from a redirected one.
            uint _lr = ctx.R14 & ~1u;
            // When an unwind is being resumed, control jumps straight to the label recorded for
            // it, and the prologue is skipped. The addresses are tried in ascending order, and the
            // first one TakePendingResume accepts wins. Because no push happens on this path, the
            // code after the label uses R5, R13 and the stack frame exactly as they already stand
            // in ctx.
            if (HasPendingResume)
            {
                if (TakePendingResume(34368664)) goto L0;
                if (TakePendingResume(34368676)) goto L1;
                if (TakePendingResume(34368716)) goto L2;
                if (TakePendingResume(34368720)) goto L3;
                if (TakePendingResume(34368726)) goto L4;
                if (TakePendingResume(34368742)) goto L5;
                if (TakePendingResume(34368758)) goto L6;
                if (TakePendingResume(34368764)) goto L7;
                if (TakePendingResume(34368784)) goto L8;
                if (TakePendingResume(34368804)) goto L9;
                if (TakePendingResume(34368818)) goto L10;
                if (TakePendingResume(34368824)) goto L11;
                if (TakePendingResume(34368852)) goto L12;
                if (TakePendingResume(34368858)) goto L13;
                if (TakePendingResume(34368870)) goto L14;
                if (TakePendingResume(34368882)) goto L15;
                if (TakePendingResume(34368888)) goto L16;
                if (TakePendingResume(34368890)) goto L17;
                if (TakePendingResume(34368896)) goto L18;
                if (TakePendingResume(34368902)) goto L19;
                if (TakePendingResume(34368914)) goto L20;
            }
            Cycles += FetchCycles(34368640, 7, true);
            NoteBlock(ctx, 34368644);
            // Any scheduler event that is already due runs before the routine touches guest
            // memory.
            if (Cycles >= NextEvent) HandleEvents(ctx, 34368644);
            uint _sp = ctx.R13;
            // R1–R7 and LR are pushed as one 32-byte block with R1 lowest and LR at offset 28, and
            // every exit reads back the same layout. Example: with SP = 0x02300000, R1 goes to
            // 0x022FFFE0, LR goes to 0x022FFFFC, and the new SP is 0x022FFFE0.
            uint _addr = _sp - 32;
            Write32(_addr, ctx.R1);
            Write32(_addr + 4, ctx.R2);
            Write32(_addr + 8, ctx.R3);
            Write32(_addr + 12, ctx.R4);
            Write32(_addr + 16, ctx.R5);
            Write32(_addr + 20, ctx.R6);
            Write32(_addr + 24, ctx.R7);
            Write32(_addr + 28, ctx.R14);
            Cycles -= SequentialSaving(_addr, 8, true);
            ctx.R13 = _sp - 32;
            // R5 keeps the object pointer for the rest of the routine. R0 is reused for call
            // arguments and results.
            ctx.R5 = ctx.R0;
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 132;
            // The word at object+132 picks the path. Zero continues to the countdown at L1.
            // Nonzero runs the release step and returns 0.
            ctx.R1 = Word(ctx.R1);
            {
                uint _a = ctx.R1;
                uint _b = 0;
                // This is a compare with zero, and only Z drives the branch. With a zero operand,
                // C is always set and V is always clear.
                uint _r = _a - _b;
                ctx.N = (_r >> 31) != 0;
                ctx.Z = _r == 0;
                ctx.C = _a >= _b;
                ctx.V = (((_a ^ _b) & (_a ^ _r)) >> 31) != 0;
            }
            if (ctx.Z)
            {
                Cycles += JumpCycles(34368676, true);
                goto L1;
            }
            Cycles += FetchCycles(34368640, 3, true);
            // FUN_020936EC receives the handle stored at object+104. Its result is dropped,
            // because R0 is set to 0 right after the call.
            ctx.R0 = Word(ctx.R5 + 104);
            Cycles += JumpCycles(34158316, true);
            // LR gets the resume address plus 1 so the callee comes back in Thumb state. The same
            // address without bit 0 is recorded as the active call and checked if an unwind
            // happens.
            ctx.R14 = 34368665;
            PushActiveCall(34368664);
            FUN_020936EC(ctx);
            PopActiveCall();
            // If an unwind is in progress and cannot continue at this call site, the method
            // returns at once without popping its frame.
            if (IsUnwinding && !TryResumeAt(34368664)) return;
            L0:
            Cycles += 1 + FetchCycles(34368640, 4, true) + FetchCycles(34368672, 2, true);
            // R0 = 0 is stored into the handle field and stays in R0 as the return value. R5 is
            // advanced by 100 to address the flag byte, which is harmless because R5 is reloaded
            // from the stack right after.
            ctx.R0 = 0;
            Write32(ctx.R5 + 104, ctx.R0);
            ctx.R1 = 1;
            {
                uint _a = ctx.R5;
                uint _b = 100;
                uint _r = _a + _b;
                ctx.N = (_r >> 31) != 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (((_a ^ _r) & (_b ^ _r)) >> 31) != 0;
                ctx.R5 = _r;
            }
            Write8(ctx.R5, (byte)ctx.R1);
            // The pop mirrors the entry push: R1–R7 come back from offsets 0–24, the return
            // address from offset 28, and SP regains its entry value.
            uint _sp1 = ctx.R13;
            uint _addr1 = _sp1;
            ctx.R1 = Read32(_addr1);
            ctx.R2 = Read32(_addr1 + 4);
            ctx.R3 = Read32(_addr1 + 8);
            ctx.R4 = Read32(_addr1 + 12);
            ctx.R5 = Read32(_addr1 + 16);
            ctx.R6 = Read32(_addr1 + 20);
            ctx.R7 = Read32(_addr1 + 24);
            uint _ret1 = Read32(_addr1 + 28);
            Cycles -= SequentialSaving(_addr1, 8, false);
            ctx.R13 = _sp1 + 32;
            Cycles += JumpCycles(_ret1, (_ret1 & 1u) != 0u);
            // When the popped address equals the entry LR, this is an ordinary return. Otherwise,
            // addresses matching a label in this routine resume there with the frame already
            // popped. Other addresses from 0x20C6C86 to 0x20C6DA3 throw JumpError, and anything
            // outside that range goes through IndirectJump and then TailJump back to the caller's
            // LR.
            if ((_ret1 & ~1u) != _lr)
            {
                switch (_ret1 & ~1u)
                {
                    case 34368676: goto L1;
                    case 34368716: goto L2;
                    case 34368720: goto L3;
                    case 34368726: goto L4;
                    case 34368784: goto L8;
                    case 34368804: goto L9;
                    case 34368818: goto L10;
                    case 34368858: goto L13;
                    case 34368888: goto L16;
                    case 34368890: goto L17;
                    case 34368896: goto L18;
                    case 34368914: goto L20;
                }
                // Unsigned wraparound turns this into a single range test. An address below
                // 0x20C6C86 wraps to a huge value and fails it, and 0x20C6DA4 gives exactly 0x11E
                // and fails it too.
                if (((_ret1 & ~1u) - 0x20C6C86) < 0x11E)
                    throw JumpError("FUN_020C6C84", 34368674, _ret1);
                uint _lr2 = ctx.R14;
                IndirectJump(ctx, _ret1);
                TailJump(ctx, _lr2, _lr);
            }
            // Bit 5 of CPSR (the Thumb state bit) is taken from bit 0 of the return address before
            // returning to the C# caller.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_ret1 & 1u) << 5), 0xff);
            return;
            L1:
            Cycles += FetchCycles(34368672, 5, true);
            // This is the countdown at object+180. A zero value skips to L3 without being
            // decremented. Any other value is decremented and written back.
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 180;
            ctx.R1 = Word(ctx.R1);
            {
                uint _a = ctx.R1;
                uint _b = 0;
                uint _r = _a - _b;
                ctx.N = (_r >> 31) != 0;
                ctx.Z = _r == 0;
                ctx.C = _a >= _b;
                ctx.V = (((_a ^ _b) & (_a ^ _r)) >> 31) != 0;
            }
            if (ctx.Z)
            {
                Cycles += JumpCycles(34368720, true);
                goto L3;
            }
            Cycles += FetchCycles(34368672, 9, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 180;
            ctx.R1 = Word(ctx.R1);
            ctx.R2 = ctx.R1 - 1;
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 180;
            Write32(ctx.R1, ctx.R2);
            {
                uint _a = ctx.R2;
                uint _b = 0;
                uint _r = _a - _b;
                ctx.N = (_r >> 31) != 0;
                ctx.Z = _r == 0;
                ctx.C = _a >= _b;
                ctx.V = (((_a ^ _b) & (_a ^ _r)) >> 31) != 0;
            }
            // This is a signed greater-than test on the new count, and a count still above zero
            // returns 1 at L2. Examples: 3 becomes 2 and returns 1. Both 1 (becoming 0) and −5
            // (becoming −6) fall through, reset the field to 0 and call FUN_020C49E8.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Cycles += JumpCycles(34368716, true);
            }
            else
            {
                Cycles += FetchCycles(34368704, 6, true);
                ctx.R1 = 0;
                {
                    // From here R5 points at object+180 instead of the object. Only the return at
                    // L2 follows, and it reloads R5 from the stack.
                    uint _a = ctx.R5;
                    uint _b = 180;
                    uint _r = _a + _b;
                    ctx.N = (_r >> 31) != 0;
                    ctx.Z = _r == 0;
                    ctx.C = _r < _a;
                    ctx.V = (((_a ^ _r) & (_b ^ _r)) >> 31) != 0;
                    ctx.R5 = _r;
                }
                Write32(ctx.R5, ctx.R1);
                Cycles += ReadWordCycles(34368920);
                // FUN_020C49E8 is called with R0 still holding the object pointer, because R0 has
                // not been written on this path, and with R1 = 34655592.
                ctx.R1 = 34655592;
                Cycles += JumpCycles(34359784, true);
                ctx.R14 = 34368717;
                PushActiveCall(34368716);
                FUN_020C49E8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34368716)) return;
            }
            L2:
            Cycles += 1 + FetchCycles(34368704, 2, true);
            {
                // Returns 1 in R0, with N and Z set as for a move of the value 1.
                uint _t = 1;
                ctx.N = (_t >> 31) != 0;
                ctx.Z = _t == 0;
                ctx.R0 = _t;
            }
            uint _sp2 = ctx.R13;
            uint _addr2 = _sp2;
            ctx.R1 = Read32(_addr2);
            ctx.R2 = Read32(_addr2 + 4);
            ctx.R3 = Read32(_addr2 + 8);
            ctx.R4 = Read32(_addr2 + 12);
            ctx.R5 = Read32(_addr2 + 16);
            ctx.R6 = Read32(_addr2 + 20);
            ctx.R7 = Read32(_addr2 + 24);
            uint _ret2 = Read32(_addr2 + 28);
            Cycles -= SequentialSaving(_addr2, 8, false);
            ctx.R13 = _sp2 + 32;
            Cycles += JumpCycles(_ret2, (_ret2 & 1u) != 0u);
            if ((_ret2 & ~1u) != _lr)
            {
                switch (_ret2 & ~1u)
                {
                    case 34368676: goto L1;
                    case 34368716: goto L2;
                    case 34368720: goto L3;
                    case 34368726: goto L4;
                    case 34368784: goto L8;
                    case 34368804: goto L9;
                    case 34368818: goto L10;
                    case 34368858: goto L13;
                    case 34368888: goto L16;
                    case 34368890: goto L17;
                    case 34368896: goto L18;
                    case 34368914: goto L20;
                }
                if (((_ret2 & ~1u) - 0x20C6C86) < 0x11E)
                    throw JumpError("FUN_020C6C84", 34368718, _ret2);
                uint _lr3 = ctx.R14;
                IndirectJump(ctx, _ret2);
                TailJump(ctx, _lr3, _lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_ret2 & 1u) << 5), 0xff);
            return;
            L3:
            Cycles += FetchCycles(34368704, 3, true);
            // This point is reached when the countdown is zero, and R0 is still the object
            // pointer. The call goes through the function pointer at offset 12 of a table whose
            // address is the object's first word, and LookupFunc maps that guest address to its
            // handler. No active call is recorded here, but an unwind can still resume at L4.
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1 + 12);
            uint _target1 = ctx.R1;
            ctx.R14 = 34368727;
            Cycles += JumpCycles(_target1, (_target1 & 1u) != 0u);
            ctx.R14 = 34368727;
            LookupFunc(_target1).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(34368726)) return;
            L4:
            Cycles += FetchCycles(34368704, 5, true) + FetchCycles(34368736, 3, true);
            // Adds 1 << 14 = 16384 to the word at offset 40 of whatever the indirect call
            // returned. R7 keeps 16384 for use as a stack argument at L8.
            ctx.R7 = 1;
            ctx.R1 = Word(ctx.R0 + 40);
            ctx.R7 = ctx.R7 << 14;
            ctx.R1 = ctx.R1 + ctx.R7;
            Write32(ctx.R0 + 40, ctx.R1);
            {
                uint _a = ctx.R5;
                uint _b = 0;
                uint _r = _a + _b;
                ctx.N = (_r >> 31) != 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (((_a ^ _r) & (_b ^ _r)) >> 31) != 0;
                ctx.R0 = _r;
            }
            // FUN_020C4AE0 receives the object. Its result is compared with 10 << 12 = 40960, and
            // any other value skips straight to L10.
            Cycles += JumpCycles(34360032, true);
            ctx.R14 = 34368743;
            PushActiveCall(34368742);
            FUN_020C4AE0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34368742)) return;
            L5:
            Cycles += FetchCycles(34368736, 4, true);
            ctx.R1 = 10;
            ctx.R1 = ctx.R1 << 12;
            {
                uint _a = ctx.R0;
                uint _b = ctx.R1;
                uint _r = _a - _b;
                ctx.Z = _r == 0;
                ctx.C = _a >= _b;
                ctx.V = (((_a ^ _b) & (_a ^ _r)) >> 31) != 0;
            }
            if (!ctx.Z)
            {
                Cycles += JumpCycles(34368818, true);
                goto L10;
            }
            Cycles += FetchCycles(34368736, 4, true);
            // R0 = ~103 = 0xFFFFFF98 (−104 as a signed value) is the argument to FUN_02026998.
            ctx.R0 = 103;
            {
                uint _t = ~ctx.R0;
                ctx.N = (_t >> 31) != 0;
                ctx.Z = _t == 0;
                ctx.R0 = _t;
            }
            Cycles += JumpCycles(33712536, true);
            ctx.R14 = 34368759;
            PushActiveCall(34368758);
            FUN_02026998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34368758)) return;
            L6:
            Cycles += FetchCycles(34368736, 3, true);
            {
                // The result of FUN_02026998 is copied to R4, where it serves as the zero test and
                // as the first argument at L8. It also stays in R0 as the argument to
                // FUN_02026E04.
                uint _a = ctx.R0;
                uint _b = 0;
                uint _r = _a + _b;
                ctx.N = (_r >> 31) != 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (((_a ^ _r) & (_b ^ _r)) >> 31) != 0;
                ctx.R4 = _r;
            }
            Cycles += JumpCycles(33713668, true);
            ctx.R14 = 34368765;
            PushActiveCall(34368764);
            FUN_02026E04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34368764)) return;
            L7:
            Cycles += FetchCycles(34368736, 2, true) + FetchCycles(34368768, 4, true);
            // Writes 104 and 1 into the first two words at the address FUN_02026E04 returned, and
            // R6 keeps 1 for L8. If R4 is zero, the indirect call and FUN_020C4280 are both
            // skipped and control goes to L9.
            ctx.R1 = 104;
            ctx.R6 = 1;
            Write32(ctx.R0, ctx.R1);
            Write32(ctx.R0 + 4, ctx.R6);
            {
                uint _a = ctx.R4;
                uint _b = 0;
                uint _r = _a - _b;
                ctx.Z = _r == 0;
                ctx.C = _a >= _b;
                ctx.V = (((_a ^ _b) & (_a ^ _r)) >> 31) != 0;
            }
            if (ctx.Z)
            {
                Cycles += JumpCycles(34368804, true);
                goto L9;
            }
            Cycles += FetchCycles(34368768, 4, true);
            {
                uint _a = ctx.R5;
                uint _b = 0;
                uint _r = _a + _b;
                ctx.N = (_r >> 31) != 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (((_a ^ _r) & (_b ^ _r)) >> 31) != 0;
                ctx.R0 = _r;
            }
            // This is a second call through the same offset-12 table slot, again with the object
            // in R0. Its result becomes R3 at L8.
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1 + 12);
            uint _target2 = ctx.R1;
            ctx.R14 = 34368785;
            Cycles += JumpCycles(_target2, (_target2 & 1u) != 0u);
            ctx.R14 = 34368785;
            LookupFunc(_target2).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(34368784)) return;
            L8:
            Cycles += FetchCycles(34368768, 8, true) + FetchCycles(34368800, 2, true);
            ctx.R3 = ctx.R0;
            // The outgoing stack arguments go to SP+0, +4 and +8. These are the saved R1, R2 and
            // R3 slots of this routine's own frame, so at exit those registers come back holding
            // the last values written there, not their entry values.
            Write32(ctx.R13, ctx.R7);
            ctx.R0 = 0;
            Write32(ctx.R13 + 4, ctx.R0);
            // The register arguments to FUN_020C4280 are R0 = the result of FUN_02026998, R1 = 1,
            // R2 = 16 and R3 = the indirect call's result.
            ctx.R0 = ctx.R4;
            {
                uint _a = ctx.R6;
                uint _b = 0;
                uint _r = _a + _b;
                ctx.C = _r < _a;
                ctx.V = (((_a ^ _r) & (_b ^ _r)) >> 31) != 0;
                ctx.R1 = _r;
            }
            {
                uint _t = 16;
                ctx.N = (_t >> 31) != 0;
                ctx.Z = _t == 0;
                ctx.R2 = _t;
            }
            Write32(ctx.R13 + 8, ctx.R6);
            Cycles += JumpCycles(34357888, true);
            ctx.R14 = 34368805;
            PushActiveCall(34368804);
            FUN_020C4280(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34368804)) return;
            L9:
            Cycles += FetchCycles(34368800, 7, true);
            Cycles += ReadWordCycles(34368924);
            // FUN_020CCAA0 receives R0 = 445, R1 = 0, R2 = 0, R3 = 16 and 0 at SP+0. That stack
            // write overwrites the saved R1 slot once more.
            ctx.R0 = 445;
            ctx.R1 = 0;
            ctx.R2 = 0;
            {
                uint _t = 16;
                ctx.N = (_t >> 31) != 0;
                ctx.Z = _t == 0;
                ctx.R3 = _t;
            }
            Write32(ctx.R13, ctx.R1);
            Cycles += JumpCycles(34392736, true);
            ctx.R14 = 34368819;
            PushActiveCall(34368818);
            FUN_020CCAA0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34368818)) return;
            L10:
            Cycles += FetchCycles(34368800, 3, true);
            {
                // FUN_020C4A70 receives the object. A zero result returns 1 through L20, and a
                // nonzero result goes on to the check at object+176.
                uint _a = ctx.R5;
                uint _b = 0;
                uint _r = _a + _b;
                ctx.N = (_r >> 31) != 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (((_a ^ _r) & (_b ^ _r)) >> 31) != 0;
                ctx.R0 = _r;
            }
            Cycles += JumpCycles(34359920, true);
            ctx.R14 = 34368825;
            PushActiveCall(34368824);
            FUN_020C4A70(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34368824)) return;
            L11:
            Cycles += FetchCycles(34368800, 2, true);
            {
                uint _a = ctx.R0;
                uint _b = 0;
                uint _r = _a - _b;
                ctx.Z = _r == 0;
                ctx.C = _a >= _b;
                ctx.V = (((_a ^ _b) & (_a ^ _r)) >> 31) != 0;
            }
            if (ctx.Z)
            {
                Cycles += JumpCycles(34368914, true);
                goto L20;
            }
            Cycles += FetchCycles(34368800, 2, true) + FetchCycles(34368832, 3, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 176;
            // A nonzero word at object+176 skips the loop and goes directly to the release step at
            // L18.
            ctx.R0 = Word(ctx.R0);
            {
                uint _a = ctx.R0;
                uint _b = 0;
                uint _r = _a - _b;
                ctx.N = (_r >> 31) != 0;
                ctx.Z = _r == 0;
                ctx.C = _a >= _b;
                ctx.V = (((_a ^ _b) & (_a ^ _r)) >> 31) != 0;
            }
            if (!ctx.Z)
            {
                Cycles += JumpCycles(34368896, true);
                goto L18;
            }
            Cycles += FetchCycles(34368832, 7, true);
            // FUN_02098F24 is called with the handle at object+104 and zeros in R1–R3. R4 is
            // zeroed before the call and serves as the loop index afterwards.
            ctx.R0 = Word(ctx.R5 + 104);
            ctx.R1 = 0;
            ctx.R2 = 0;
            ctx.R3 = 0;
            {
                uint _t = 0;
                ctx.N = (_t >> 31) != 0;
                ctx.Z = _t == 0;
                ctx.R4 = _t;
            }
            Cycles += JumpCycles(34180900, true);
            ctx.R14 = 34368853;
            PushActiveCall(34368852);
            FUN_02098F24(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34368852)) return;
            L12:
            Cycles += FetchCycles(34368832, 3, true);
            // R7 takes R4's value (0 before the first pass) and is later passed as R0 to
            // FUN_02092380. R6 holds the base address 35288428 of the bytes the loop walks
            // through.
            ctx.R7 = ctx.R4;
            Cycles += ReadWordCycles(34368928);
            ctx.R6 = 35288428;
            Cycles += JumpCycles(34368890, true);
            goto L17;
            L13:
            Cycles += FetchCycles(34368832, 3, true) + FetchCycles(34368864, 3, true);
            // This is the loop head, and the back edge from L17 lands here, so the block is noted
            // and due events are handled on every pass.
            NoteBlock(ctx, 34368858);
            if (Cycles >= NextEvent) HandleEvents(ctx, 34368858);
            ctx.R0 = Word(ctx.R5 + 104);
            // Stores the current byte at offset 7 of the handle object, then reads it back as the
            // argument to FUN_02098988.
            Write8(ctx.R0 + 7, (byte)ctx.R1);
            ctx.R0 = Word(ctx.R5 + 104);
            ctx.R0 = Read8(ctx.R0 + 7);
            Cycles += JumpCycles(34179464, true);
            ctx.R14 = 34368871;
            PushActiveCall(34368870);
            FUN_02098988(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34368870)) return;
            L14:
            Cycles += FetchCycles(34368864, 2, true);
            {
                uint _a = ctx.R0;
                ctx.Z = _a == 0;
            }
            // A zero result from FUN_02098988 skips both of the following calls, and only the
            // index is advanced.
            if (ctx.Z)
            {
                Cycles += JumpCycles(34368888, true);
                goto L16;
            }
            Cycles += FetchCycles(34368864, 4, true);
            // FUN_02092380 receives R0 = R7 and R1 = the handle. FUN_020A2284 then receives the
            // handle alone.
            ctx.R1 = Word(ctx.R5 + 104);
            {
                uint _a = ctx.R7;
                uint _b = 0;
                uint _r = _a + _b;
                ctx.N = (_r >> 31) != 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (((_a ^ _r) & (_b ^ _r)) >> 31) != 0;
                ctx.R0 = _r;
            }
            Cycles += JumpCycles(34153344, true);
            ctx.R14 = 34368883;
            PushActiveCall(34368882);
            FUN_02092380(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34368882)) return;
            L15:
            Cycles += FetchCycles(34368864, 3, true);
            ctx.R0 = Word(ctx.R5 + 104);
            Cycles += JumpCycles(34218628, true);
            ctx.R14 = 34368889;
            PushActiveCall(34368888);
            FUN_020A2284(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34368888)) return;
            L16:
            Cycles += FetchCycles(34368864, 1, true);
            // Moves on to the next byte. Example: with bytes 5, 9, 0 at the base, the body runs
            // for indices 0 and 1, and the loop stops at index 2.
            ctx.R4 = ctx.R4 + 1;
            L17:
            Cycles += FetchCycles(34368864, 3, true);
            // This is the loop test on the byte at R6 + R4. A nonzero byte repeats L13, and a zero
            // byte falls through to the release step. If the first byte is zero, the body never
            // runs.
            ctx.R1 = Read8(ctx.R6 + ctx.R4);
            {
                uint _a = ctx.R1;
                uint _b = 0;
                uint _r = _a - _b;
                ctx.N = (_r >> 31) != 0;
                ctx.Z = _r == 0;
                ctx.C = _a >= _b;
                ctx.V = (((_a ^ _b) & (_a ^ _r)) >> 31) != 0;
            }
            if (!ctx.Z)
            {
                Cycles += JumpCycles(34368858, true);
                goto L13;
            }
            L18:
            Cycles += FetchCycles(34368896, 3, true);
            // This release step is shared by the object+176 check and the end of the loop. It
            // performs the same steps as after L0 and returns 0.
            ctx.R0 = Word(ctx.R5 + 104);
            Cycles += JumpCycles(34158316, true);
            ctx.R14 = 34368903;
            PushActiveCall(34368902);
            FUN_020936EC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34368902)) return;
            L19:
            Cycles += 1 + FetchCycles(34368896, 6, true);
            ctx.R0 = 0;
            Write32(ctx.R5 + 104, ctx.R0);
            ctx.R1 = 1;
            {
                uint _a = ctx.R5;
                uint _b = 100;
                uint _r = _a + _b;
                ctx.N = (_r >> 31) != 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (((_a ^ _r) & (_b ^ _r)) >> 31) != 0;
                ctx.R5 = _r;
            }
            Write8(ctx.R5, (byte)ctx.R1);
            uint _sp3 = ctx.R13;
            uint _addr3 = _sp3;
            ctx.R1 = Read32(_addr3);
            ctx.R2 = Read32(_addr3 + 4);
            ctx.R3 = Read32(_addr3 + 8);
            ctx.R4 = Read32(_addr3 + 12);
            ctx.R5 = Read32(_addr3 + 16);
            ctx.R6 = Read32(_addr3 + 20);
            ctx.R7 = Read32(_addr3 + 24);
            uint _ret3 = Read32(_addr3 + 28);
            Cycles -= SequentialSaving(_addr3, 8, false);
            ctx.R13 = _sp3 + 32;
            Cycles += JumpCycles(_ret3, (_ret3 & 1u) != 0u);
            // This exit check is the same as at the other three exits. Only the address reported
            // to JumpError differs.
            if ((_ret3 & ~1u) != _lr)
            {
                switch (_ret3 & ~1u)
                {
                    case 34368676: goto L1;
                    case 34368716: goto L2;
                    case 34368720: goto L3;
                    case 34368726: goto L4;
                    case 34368784: goto L8;
                    case 34368804: goto L9;
                    case 34368818: goto L10;
                    case 34368858: goto L13;
                    case 34368888: goto L16;
                    case 34368890: goto L17;
                    case 34368896: goto L18;
                    case 34368914: goto L20;
                }
                if (((_ret3 & ~1u) - 0x20C6C86) < 0x11E)
                    throw JumpError("FUN_020C6C84", 34368912, _ret3);
                uint _lr4 = ctx.R14;
                IndirectJump(ctx, _ret3);
                TailJump(ctx, _lr4, _lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_ret3 & 1u) << 5), 0xff);
            return;
            L20:
            Cycles += 1 + FetchCycles(34368896, 2, true);
            {
                // Returns 1 after FUN_020C4A70 reported zero, with N and Z set as for a move of 1.
                uint _t = 1;
                ctx.N = (_t >> 31) != 0;
                ctx.Z = _t == 0;
                ctx.R0 = _t;
            }
            uint _sp4 = ctx.R13;
            uint _addr4 = _sp4;
            ctx.R1 = Read32(_addr4);
            ctx.R2 = Read32(_addr4 + 4);
            ctx.R3 = Read32(_addr4 + 8);
            ctx.R4 = Read32(_addr4 + 12);
            ctx.R5 = Read32(_addr4 + 16);
            ctx.R6 = Read32(_addr4 + 20);
            ctx.R7 = Read32(_addr4 + 24);
            uint _ret4 = Read32(_addr4 + 28);
            Cycles -= SequentialSaving(_addr4, 8, false);
            ctx.R13 = _sp4 + 32;
            Cycles += JumpCycles(_ret4, (_ret4 & 1u) != 0u);
            if ((_ret4 & ~1u) != _lr)
            {
                switch (_ret4 & ~1u)
                {
                    case 34368676: goto L1;
                    case 34368716: goto L2;
                    case 34368720: goto L3;
                    case 34368726: goto L4;
                    case 34368784: goto L8;
                    case 34368804: goto L9;
                    case 34368818: goto L10;
                    case 34368858: goto L13;
                    case 34368888: goto L16;
                    case 34368890: goto L17;
                    case 34368896: goto L18;
                    case 34368914: goto L20;
                }
                if (((_ret4 & ~1u) - 0x20C6C86) < 0x11E)
                    throw JumpError("FUN_020C6C84", 34368916, _ret4);
                uint _lr5 = ctx.R14;
                IndirectJump(ctx, _ret4);
                TailJump(ctx, _lr5, _lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_ret4 & 1u) << 5), 0xff);
        }
    }
}
