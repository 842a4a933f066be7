/*
 * Two recompiled Thumb routines that run guest code against the emulated ARM9 state in ctx. Each
 * fetch, load and branch is charged to Scheduler.Cycles, and HandleEvents runs once the count
 * reaches Scheduler.NextEvent. FUN_020DBE08 advances two wrapping counters in a guest structure
 * and tests one word of a table inside it. FUN_020DBE5C calls FUN_020DB084 up to twice and records
 * a nonzero result in guest memory. Both routines keep their frame on the emulated guest stack, so
 * the popped return address decides where control goes next. A pending resume or an unwind can
 * re-enter or leave a routine at labels named after call-site addresses.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes a guest pointer in R0 and returns 1 or 0 in R0. The word at +0 is a column counter
        /// and the word at +4 a row counter; when the column reaches 4 it resets to 0 and the row
        /// advances, and the row likewise wraps from 4 to 0. When the row equals the word at +8,
        /// FUN_020043AC supplies a new row. The result is 1 only when the selected table word is
        /// nonzero and the word at +12 is zero.
        /// </summary>
        public static void FUN_020DBE08(RecompContext ctx)
        {
            NoteEntry(0x020DBE08U);
            // Return address with the Thumb bit cleared, captured before any call overwrites R14;
            // each epilogue compares the popped PC against it to recognise a normal return.
            uint _r14P = ctx.R14 &  ~1U;
            // With a resume pending, control re-enters at the label whose address was recorded,
            // skipping the prologue and its stack push.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020DBE26U)) goto L_020DBE26;
                if (TakePendingResume(0x020DBE32U)) goto L_020DBE32;
                if (TakePendingResume(0x020DBE3AU)) goto L_020DBE3A;
                if (TakePendingResume(0x020DBE56U)) goto L_020DBE56;
            }
            // Fetch cycles for the first block are charged before the event check, so pending
            // events are handled before any guest memory is touched.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DBE00U, 7, true);
            NoteBlock(ctx, 0x020DBE08U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020DBE08U);
            // push {r4, lr}
            uint _sp = ctx.R13, _spPD = _sp - 8U;
            // Frame layout: saved R4 at SP-8 and the return address at SP-4; both epilogues read
            // these two slots back from the restored SP.
            Write32(_spPD, ctx.R4);
            Write32(_spPD + 4, ctx.R14);
            // The two stores form one sequential burst, so the amount CPUTiming.SequentialSaving
            // returns is taken back off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_spPD, 2, true);
            ctx.R13 = _sp - 8U;
            // mov r4, r0
            ctx.R4 = ctx.R0;
            // ldr r0, [r4]
            ctx.R0 = Word(ctx.R4);
            // add r0, r0, #1
            ctx.R0 = ctx.R0 + 1U;
            // str r0, [r4]
            Write32(ctx.R4, ctx.R0);
            // cmp r0, #4
            uint _a = ctx.R0, _b = 4U, _r = _a - _b;
            // blt needs only N and V (signed less is N != V), so Z and C keep their old values.
            // Example: a column of 3 becomes 4, and 4-4=0 gives N=0 and V=0, so the branch is not
            // taken and the row advances.
            ctx.N = (int)_r < 0;
            ctx.V = (int)(((_a ^ _b) & (_a ^ _r)) & 0x80000000U) != 0;
            // blt 0x020dbe3a
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020DBE3AU, true); goto L_020DBE3A; }
            // Fall-through path: the column reached 4, so it is reset to 0 and the row counter at
            // +4 is incremented.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DBE00U, 5, true)
                              + CPUTiming.FetchCycles(0x020DBE20U, 2, true);
            // ldr r0, [r4, #4]
            ctx.R0 = Word(ctx.R4 + 4U);
            // mov r1, #0
            ctx.R1 = 0U;
            // add r0, r0, #1
            ctx.R0 = ctx.R0 + 1U;
            // str r1, [r4]
            Write32(ctx.R4, ctx.R1);
            // str r0, [r4, #4]
            Write32(ctx.R4 + 4, ctx.R0);
            // cmp r0, #4
            _a = ctx.R0; _b = 4U; _r = _a - _b;
            ctx.N = (int)_r < 0;
            ctx.V = (int)(((_a ^ _b) & (_a ^ _r)) & 0x80000000U) != 0;
            // blt 0x020dbe26
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DBE26U, true);
            }
            else
            {
                // The row reached 4: the zero still held in R1 is stored so the row wraps back to
                // 0.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DBE20U, 1, true);
                // str r1, [r4, #4]
                Write32(ctx.R4 + 4, ctx.R1);
            }
            // Reached after a column wrap or from a resume. A row equal to the word at +8 triggers
            // a reload from FUN_020043AC; any other row goes straight to the lookup. Example:
            // column 3, row 1 and +8 = 2 become column 0, row 2, which matches.
            L_020DBE26:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DBE20U, 4, true);
            // ldr r1, [r4, #4]
            ctx.R1 = Word(ctx.R4 + 4U);
            // ldr r0, [r4, #8]
            ctx.R0 = Word(ctx.R4 + 8U);
            // cmp r1, r0
            _a = ctx.R1; uint _bR = ctx.R0; _r = _a - _bR;
            ctx.N = (int)_r < 0;
            ctx.Z = _r == 0;
            ctx.C = _a >= _bR;
            ctx.V = (int)(((_a ^ _bR) & (_a ^ _r)) & 0x80000000U) != 0;
            // bne 0x020dbe3a
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020DBE3AU, true); goto L_020DBE3A; }
            // The remaining fetches and the branch to FUN_020043AC are charged before the call, so
            // the callee's own cycles add on top.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DBE20U, 2, true) + CPUTiming.JumpCycles(0x020043ACU, true);
            // bl FUN_020043ac
            ctx.R14 = 0x020DBE33U;
            // R14 carries the return address with bit 0 set for Thumb; PushActiveCall records the
            // same call site without that bit.
            PushActiveCall(0x020DBE32U);
            Funcs.FUN_020043AC(ctx);
            PopActiveCall();
            // During an unwind that does not resume at this call site, the function returns at
            // once without popping its frame; otherwise execution continues at the label below.
            if (IsUnwinding && !TryResumeAt(0x020DBE32U)) return;
            // The callee's R0 is masked to 0..3, so the new row is always a valid row index.
            // Example: 7 & 3 = 3, stored as both the +8 target and the current row.
            L_020DBE32:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DBE20U, 4, true);
            // mov r1, #3
            ctx.R1 = 3U;
            // and r0, r1
            ctx.R0 &= ctx.R1;
            // str r0, [r4, #8]
            Write32(ctx.R4 + 8, ctx.R0);
            // str r0, [r4, #4]
            Write32(ctx.R4 + 4, ctx.R0);
            // Table lookup: address = R4 + row*16 + column*4 + 16, so each row is 16 bytes, or
            // four words. Example: row 3, column 0 reads R4 + 64.
            L_020DBE3A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DBE20U, 3, true)
                              + CPUTiming.FetchCycles(0x020DBE40U, 6, true);
            // ldr r0, [r4, #4]
            ctx.R0 = Word(ctx.R4 + 4U);
            // lsl r0, r0, #4
            ctx.R0 <<= 4;
            // add r1, r4, r0
            ctx.R1 = ctx.R4 + ctx.R0;
            // ldr r0, [r4]
            ctx.R0 = Word(ctx.R4);
            // lsl r0, r0, #2
            ctx.R0 <<= 2;
            // add r0, r1, r0
            ctx.R0 = ctx.R1 + ctx.R0;
            // ldr r0, [r0, #0x10]
            ctx.R0 = Word(ctx.R0 + 16U);
            // cmp r0, #0
            _a = ctx.R0; _b = 0U; _r = unchecked(_a - _b);
            // Only Z matters for the following beq; a zero table word sends control to the
            // return-0 path.
            ctx.Z = _r == 0;
            ctx.C = _a >= _b;
            ctx.V = (int)(((_a ^ _b) & (_a ^ _r)) & 0x80000000U) != 0;
            // beq 0x020dbe56
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020DBE56U, true); goto L_020DBE56; }
            // A nonzero table word still leads to a return of 0 when the word at +12 is nonzero.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DBE40U, 3, true);
            // ldr r0, [r4, #0xc]
            ctx.R0 = Word(ctx.R4 + 12U);
            // cmp r0, #0
            _a = ctx.R0; _b = 0U; _r = unchecked(_a - _b);
            ctx.Z = _r == 0;
            ctx.C = _a >= _b;
            ctx.V = (int)(((_a ^ _b) & (_a ^ _r)) & 0x80000000U) != 0;
            // bne 0x020dbe56
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020DBE56U, true); goto L_020DBE56; }
            // Return-1 path: N and Z are updated as the Thumb mov sets them, while C and V keep
            // the values from the last compare.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DBE40U, 2, true);
            // mov r0, #1
            ctx.R0 = 1U;
            ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
            // pop {r4, pc}
            _sp = ctx.R13; _spPD = _sp;
            // Restores R4 and reads the saved return address from the two slots the prologue
            // wrote.
            ctx.R4 = Read32(_spPD);
            uint _popPC = Read32(_spPD + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_spPD, 2, false);
            ctx.R13 = _sp + 8U;
            Scheduler.Cycles += CPUTiming.JumpCycles(_popPC, (_popPC & 1) != 0);
            // A popped PC equal to the entry R14 is a normal return. A PC at one of this
            // function's labels jumps there. Any other address from 0x020DBE0A to 0x020DBE59,
            // checked by unsigned subtraction, throws JumpError. Addresses outside that range go
            // through IndirectJump and then TailJump.
            if ((_popPC &  ~1U) != _r14P) switch (_popPC &  ~1U)
            {
                case 0x020DBE26U: goto L_020DBE26;
                case 0x020DBE3AU: goto L_020DBE3A;
                case 0x020DBE56U: goto L_020DBE56;
                default: if ((_popPC &  ~1U) - 0x020DBE0AU < 0x50U) throw JumpError("FUN_020DBE08", 0x020DBE54U, _popPC); { uint _ret = ctx.R14; IndirectJump(ctx, _popPC); TailJump(ctx, _ret, _r14P); } break;
            }
            // The Thumb bit (CPSR bit 5) is restored from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR &  ~0x20U) | ((_popPC & 1U) << 5), 0xFF);
            return;
            // Return-0 path, shared by a zero table word and a nonzero word at +12; its epilogue
            // repeats the same pop and dispatch.
            L_020DBE56:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DBE40U, 2, true);
            // mov r0, #0
            ctx.R0 = 0U;
            ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
            // pop {r4, pc}
            _sp = ctx.R13; _spPD = _sp;
            ctx.R4 = Read32(_spPD);
            _popPC = Read32(_spPD + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_spPD, 2, false);
            ctx.R13 = _sp + 8U;
            Scheduler.Cycles += CPUTiming.JumpCycles(_popPC, (_popPC & 1) != 0);
            if ((_popPC &  ~1U) != _r14P) switch (_popPC &  ~1U)
            {
                case 0x020DBE26U: goto L_020DBE26;
                case 0x020DBE3AU: goto L_020DBE3A;
                case 0x020DBE56U: goto L_020DBE56;
                default: if ((_popPC &  ~1U) - 0x020DBE0AU < 0x50U) throw JumpError("FUN_020DBE08", 0x020DBE58U, _popPC); { uint _ret = ctx.R14; IndirectJump(ctx, _popPC); TailJump(ctx, _ret, _r14P); } break;
            }
            ctx.WriteCPSR((ctx.CPSR &  ~0x20U) | ((_popPC & 1U) << 5), 0xFF);
        }
        /// <summary>
        /// Reads a base pointer from guest address 0x0227E95C + 4. It calls FUN_020DB084 with R0 =
        /// base + 0x5760, R1 = the word at base + 0x5780 and R2 = R3 = 0, and on a zero result
        /// retries with R1 = 0 and R3 = 1. A nonzero result is stored at base + 0x5780, and the
        /// word at result + 4 is copied to base + 0xE8; a zero result leaves both unchanged.
        /// </summary>
        public static void FUN_020DBE5C(RecompContext ctx)
        {
            NoteEntry(0x020DBE5CU);
            uint _r14P = ctx.R14 &  ~1U;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020DBE76U)) goto L_020DBE76;
                if (TakePendingResume(0x020DBE88U)) goto L_020DBE88;
                if (TakePendingResume(0x020DBE9EU)) goto L_020DBE9E;
            }
            // Charges the fetches of the first block, which spans two fetch groups, before the
            // event check.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DBE40U, 2, true)
                              + CPUTiming.FetchCycles(0x020DBE60U, 11, true);
            NoteBlock(ctx, 0x020DBE5CU);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020DBE5CU);
            // push {r4, r5, r6, lr}
            uint _sp = ctx.R13, _spPD = _sp - 16U;
            // Saved frame: R4, R5, R6 and the return address occupy SP-16 through SP-4 and are
            // read back in the same order by the epilogue.
            Write32(_spPD, ctx.R4);
            Write32(_spPD + 4, ctx.R5);
            Write32(_spPD + 8, ctx.R6);
            Write32(_spPD + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_spPD, 4, true);
            ctx.R13 = _sp - 16U;
            // ldr r5, =0x0227e95c
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DBEA0U);
            // Literal-pool load: the cost of reading the pool word is charged, but the constant
            // itself is written directly.
            ctx.R5 = 0x0227E95CU;
            // ldr r4, =0x5760
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DBEA4U);
            ctx.R4 = 0x00005760U;
            // ldr r2, [r5, #4]
            ctx.R2 = Word(ctx.R5 + 4U);
            // mov r1, r4
            ctx.R1 = ctx.R4;
            // add r1, r1, #0x20
            ctx.R1 = ctx.R1 + 32U;
            // ldr r1, [r2, r1]
            ctx.R1 = Word(ctx.R2 + ctx.R1);
            // add r0, r2, r4
            uint _a = ctx.R2, _b = ctx.R4, _r = _a + _b;
            ctx.C = _r < _a;
            ctx.V = (int)(((_a ^ _r) & (_b ^ _r)) & 0x80000000U) != 0;
            ctx.R0 = _r;
            // mov r2, #0
            ctx.R2 = 0U;
            // mov r3, #0
            ctx.R3 = 0U;
            // mov r6, #0
            uint _mov = 0U;
            // R6 is set to 0 here and is never changed again; it supplies the zero R1 and R2 for
            // the second call.
            ctx.N = (int)_mov < 0; ctx.Z = _mov == 0;
            ctx.R6 = _mov;
            // bl FUN_020db084
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DB084U, true);
            ctx.R14 = 0x020DBE77U;
            PushActiveCall(0x020DBE76U);
            Funcs.FUN_020DB084(ctx);
            PopActiveCall();
            // Returns immediately when an unwind passes through and does not resume at this call
            // site.
            if (IsUnwinding && !TryResumeAt(0x020DBE76U)) return;
            L_020DBE76:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DBE60U, 2, true);
            // cmp r0, #0
            uint _orR = ctx.R0; ctx.Z = _orR == 0;
            // bne 0x020dbe88
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020DBE88U, true); goto L_020DBE88; }
            // The first call returned 0: the routine retries with the same R0 recomputed from the
            // base, R1 = 0, R2 = 0 and R3 = 1.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DBE60U, 3, true)
                              + CPUTiming.FetchCycles(0x020DBE80U, 4, true);
            // ldr r0, [r5, #4]
            ctx.R0 = Word(ctx.R5 + 4U);
            // mov r1, r6
            ctx.R1 = ctx.R6;
            // add r0, r0, r4
            ctx.R0 = ctx.R0 + ctx.R4;
            // add r2, r6, #0
            _a = ctx.R6; _b = 0U;
            // Copies the zero in R6 into R2; as an add of 0 to 0, both C and V come out false.
            _r = _a + _b;
            ctx.C = _r < _a;
            ctx.V = (int)(((_a ^ _r) & (_b ^ _r)) & 0x80000000U) != 0;
            ctx.R2 = _r;
            // mov r3, #1
            _mov = 1U;
            ctx.N = (int)_mov < 0; ctx.Z = _mov == 0;
            ctx.R3 = _mov;
            // bl FUN_020db084
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DB084U, true);
            ctx.R14 = 0x020DBE89U;
            PushActiveCall(0x020DBE88U);
            Funcs.FUN_020DB084(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DBE88U)) return;
            // Both call paths join here; a zero result from whichever call ran last skips the
            // stores and returns.
            L_020DBE88:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DBE80U, 2, true);
            // cmp r0, #0
            _a = ctx.R0; _b = 0U; _r = _a - _b;
            ctx.N = (int)_r < 0;
            ctx.Z = _r == 0;
            ctx.C = _a >= _b;
            ctx.V = (int)(((_a ^ _b) & (_a ^ _r)) & 0x80000000U) != 0;
            // beq 0x020dbe9e
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020DBE9EU, true); goto L_020DBE9E; }
            // The pool constants are reloaded into R2 and R1 instead of reusing R5 and R4, and R3
            // gets a fresh read of the base pointer.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DBE80U, 9, true);
            // ldr r2, =0x0227e95c
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DBEA0U);
            ctx.R2 = 0x0227E95CU;
            // ldr r1, =0x5760
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DBEA4U);
            ctx.R1 = 0x00005760U;
            // ldr r3, [r2, #4]
            ctx.R3 = Word(ctx.R2 + 4U);
            // add r1, r3, r1
            ctx.R1 = ctx.R3 + ctx.R1;
            // str r0, [r1, #0x20]
            Write32(ctx.R1 + 32U, ctx.R0);
            // ldr r1, [r0, #4]
            ctx.R1 = Word(ctx.R0 + 4U);
            // ldr r0, [r2, #4]
            ctx.R0 = Word(ctx.R2 + 4U);
            // add r0, r0, #0xe8
            _a = ctx.R0; _b = 0xE8U;
            _r = _a + _b;
            // On this path R0 is left holding base + 0xE8 at return, while the skip path leaves
            // the zero from FUN_020DB084 in R0.
            ctx.N = (int)_r < 0; ctx.Z = _r == 0;
            ctx.C = _r < _a;
            ctx.V = (int)(((_a ^ _r) & (_b ^ _r)) & 0x80000000U) != 0;
            ctx.R0 = _r;
            // str r1, [r0]
            Write32(ctx.R0, ctx.R1);
            // Epilogue shared by both outcomes; one extra cycle is charged on top of the final
            // fetch.
            L_020DBE9E:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DBE80U, 1, true);
            // pop {r4, r5, r6, pc}
            _sp = ctx.R13; _spPD = _sp;
            ctx.R4 = Read32(_spPD);
            ctx.R5 = Read32(_spPD + 4);
            ctx.R6 = Read32(_spPD + 8);
            uint _popPC = Read32(_spPD + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_spPD, 4, false);
            ctx.R13 = _sp + 16U;
            Scheduler.Cycles += CPUTiming.JumpCycles(_popPC, (_popPC & 1) != 0);
            // Only L_020DBE88 and L_020DBE9E can be re-entered from a popped PC. Other addresses
            // from 0x020DBE5E to 0x020DBEA7 throw JumpError, and addresses outside that range go
            // through IndirectJump and TailJump.
            if ((_popPC &  ~1U) != _r14P) switch (_popPC &  ~1U)
            {
                case 0x020DBE88U: goto L_020DBE88;
                case 0x020DBE9EU: goto L_020DBE9E;
                default: if ((_popPC &  ~1U) - 0x020DBE5EU < 0x4AU) throw JumpError("FUN_020DBE5C", 0x020DBE9EU, _popPC); { uint _ret = ctx.R14; IndirectJump(ctx, _popPC); TailJump(ctx, _ret, _r14P); } break;
            }
            ctx.WriteCPSR((ctx.CPSR &  ~0x20U) | ((_popPC & 1U) << 5), 0xFF);
        }
    }
}
