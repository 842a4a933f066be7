/*
 * Three routines and two bare returns run here against a shared RecompContext register file and
 * the global Memory and Scheduler state, charging fetch, load and jump cycles and servicing due
 * events as they go. FUN_02079394 and FUN_020793D8 take an index in R0. For 0xFFFFFFFF they return
 * 0. Otherwise they locate a 598-byte record at index*598 in a fixed table, pass a halfword field
 * of it to FUN_0203C8C0, then call FUN_02075FE4 on stack buffers and return a byte from them.
 * FUN_02079438 maps a byte left after FUN_0203C8C0 into 0–3. Calls are bracketed by
 * PushActiveCall/PopActiveCall so that an unwind can later re-enter a method at a labelled resume
 * point.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Returns in R0 a byte for the record index in R0, or 0 when R0 is 0xFFFFFFFF. It uses
            /// a 68-byte frame. The halfword at 35265440 + index*598 goes to FUN_0203C8C0 with R0 =
            /// sp+52. FUN_02075FE4 then runs with R0 = sp and R1 = sp+52, and the byte at sp+46 is
            /// returned. R4 and R5 are restored from the stack on exit, while R1–R3 and the flags
            /// are clobbered.
            /// </summary>
            public static void FUN_02079394(RecompContext ctx)
            {
                NoteEntry(0x02079394);
                // The caller's return address with the Thumb bit cleared; the final pop compares
                // against it to tell a normal return from a jump elsewhere.
                uint savedReturn = ctx.R14 & ~(uint)1;
                // On resume after an unwind, the prologue is skipped and execution continues at
                // the pending label, so the frame and R4/R5 from the earlier pass are used as they
                // stand.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x020793B4)) goto _loc_20793B4;
                    if (TakePendingResume(0x020793BE)) goto _loc_20793BE;
                    if (TakePendingResume(0x020793C4)) goto _loc_20793C4;
                    if (TakePendingResume(0x020793C6)) goto _loc_20793C6;
                }
                // Cycles for the entry block are charged before the event check, so HandleEvents
                // sees the time already spent.
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x02079380, 6, true) + CPUTiming.FetchCycles(0x020793A0, 1, true));
                NoteBlock(ctx, 0x02079394);
                // Events run once the cycle count reaches the next scheduled event, before the
                // push, so they see the caller's registers unchanged.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x02079394);
                }
                // push {r4-r5, lr}
                var _v13 = ctx.R13;
                // Three words are stored from the lowest address up: R4 at sp-12, R5 at sp-8, LR
                // at sp-4. This is the same layout the pop reads back.
                var _v14 = _v13 - 12;
                Memory.Write32(_v14, ctx.R4);
                Memory.Write32(_v14 + 4, ctx.R5);
                Memory.Write32(_v14 + 8, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_v14, 3, true);
                ctx.R13 = _v13 - 12; // 0xFFFFFFF4
                // sub sp, sp, #0x44
                ctx.R13 = ctx.R13 - 0x44;
                // mov r3, r0
                ctx.R3 = ctx.R0;
                // mvn r0, #0x0
                ctx.R0 = 0;
                // R0 becomes 0xFFFFFFFF, the index value the compare treats as "no entry".
                ctx.R0 = ~ctx.R0;
                // cmp r3, r0
                var _v15 = ctx.R3;
                var _v16 = ctx.R0;
                var _v17 = _v15 - _v16;
                ctx.Z = _v17 == 0;         // EQ
                ctx.C = _v15 >= _v16;      // HS/CS
                ctx.V = ((_v15 ^ _v16) & (_v15 ^ _v17)) >> 31 != 0;
                // Index 0xFFFFFFFF skips every lookup and returns 0 through _loc_20793C4.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020793C4, true);
                    goto _loc_20793C4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020793A0, 9, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020793CC);
                // Record offset is index * 598 in 32-bit arithmetic; for example, index 3 gives
                // offset 1794.
                ctx.R1 = 598;
                ctx.R2 = ctx.R3;
                var _v18 = ctx.R1 * ctx.R2;
                ctx.R2 = _v18;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020793D0);
                // This base is 20 past the one FUN_020793D8 copies from, so the load below reads
                // the halfword at offset 20 of each record.
                ctx.R1 = 35265440;
                // R4 = sp+52 (88 − 36), the 16 bytes at the top of the 68-byte frame; R4 is read
                // again after the first call.
                ctx.R4 = ctx.R13 + 88 - 36;
                ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R2);
                var _v19 = ctx.R4;
                var _v20 = (uint)0;
                var _v21 = _v19 + _v20;
                ctx.N = _v21 >> 31 != 0;  // MI
                ctx.Z = _v21 == 0;        // EQ
                ctx.C = _v21 < _v19;      // LO/CC
                ctx.V = ((_v19 ^ _v21) & (_v20 ^ _v21)) >> 31 != 0;
                // Adding zero acts as a flag-setting move: R0 = sp+52 with N/Z/C/V set from it,
                // though no branch here reads them.
                ctx.R0 = _v21;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C8C0, true);
                // Return address with bit 0 set marks a Thumb return to 0x020793B4; PushActiveCall
                // records that site so an unwind can come back through _loc_20793B4.
                ctx.R14 = 0x020793B5;
                PushActiveCall(0x020793B4);
                Funcs.FUN_0203C8C0(ctx);
                PopActiveCall();
                // If the callee is unwinding and this site is not where it resumes, leave at once
                // without the epilogue and let the unwind continue outward.
                if (IsUnwinding && !TryResumeAt(0x020793B4)) return;
            _loc_20793B4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020793A0, 5, true);
                // R5 = sp, the 52-byte area below the buffer, becomes the first argument; R1 =
                // sp+52 is the buffer FUN_0203C8C0 was given.
                ctx.R5 = ctx.R13;
                ctx.R0 = ctx.R5;
                var _v22 = ctx.R4;
                var _v23 = (uint)0;
                var _v24 = _v22 + _v23;
                ctx.N = _v24 >> 31 != 0;  // MI
                ctx.Z = _v24 == 0;        // EQ
                ctx.C = _v24 < _v22;      // LO/CC
                ctx.V = ((_v22 ^ _v24) & (_v23 ^ _v24)) >> 31 != 0;
                ctx.R1 = _v24;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02075FE4, true);
                ctx.R14 = 0x020793BF;
                PushActiveCall(0x020793BE);
                Funcs.FUN_02075FE4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020793BE)) return;
            _loc_20793BE:
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x020793A0, 1, true) + CPUTiming.FetchCycles(0x020793C0, 2, true));
                var _v25 = ctx.R5;
                var _v26 = (uint)46;
                // R5 = sp+46, so the result is the byte at offset 46 of the area FUN_02075FE4 got
                // in R0, zero-extended by Read8.
                var _v27 = _v25 + _v26;
                ctx.N = _v27 >> 31 != 0;  // MI
                ctx.Z = _v27 == 0;        // EQ
                ctx.C = _v27 < _v25;      // LO/CC
                ctx.V = ((_v25 ^ _v27) & (_v26 ^ _v27)) >> 31 != 0;
                ctx.R5 = _v27;
                ctx.R0 = Memory.Read8(ctx.R5);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020793C6, true);
                goto _loc_20793C6;
            _loc_20793C4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020793C0, 1, true);
                // Sentinel path: R0 = 0 with N and Z updated; C and V keep the compare's values.
                var _v28 = (uint)0;
                ctx.N = _v28 >> 31 != 0;
                ctx.Z = _v28 == 0;
                ctx.R0 = _v28;
            _loc_20793C6:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020793C0, 2, true);
                ctx.R13 = ctx.R13 + 0x44;
                // pop {r4, r5, pc}
                var _v13b = ctx.R13;
                var _v14b = _v13b;
                // Words are read back in push order from the restored sp.
                ctx.R4 = Memory.Read32(_v14b);
                ctx.R5 = Memory.Read32(_v14b + 4);
                var _pv15 = Memory.Read32(_v14b + 8);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_v14b, 3, false);
                ctx.R13 = _v13b + 12;
                Scheduler.Cycles += CPUTiming.JumpCycles(_pv15, (_pv15 & 1) != 0);
                // A popped PC equal to the entry LR is the ordinary return.
                if ((_pv15 & ~(uint)1) == savedReturn) goto _tgt;
                var _tgtU = _pv15 & ~(uint)1U;
                // A popped address naming a label inside this method continues at that label.
                if (_tgtU == 0x020793C4) goto _loc_20793C4;
                if (_tgtU == 0x020793C6) goto _loc_20793C6;
                // Any other address inside this method's range cannot be entered mid-block and
                // raises JumpError; addresses outside it are dispatched as an indirect jump.
                if (_tgtU >= 0x02079396 && _tgtU <= 0x020793D3) throw JumpError("FUN_02079394", 0x020793C8, _pv15);
                uint _tr15 = ctx.R14;
                // IndirectJump runs the target; TailJump then gets R14 as it stood before that
                // jump, together with savedReturn.
                IndirectJump(ctx, _pv15);
                TailJump(ctx, _tr15, savedReturn);
            _tgt:
                // Conditional pop returned to caller — return to caller.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_pv15 & 1u) << 5), 0xFF);
                return;
            }

            /// <summary>
            /// Empty routine that returns through LR. It spends one fetch and the jump and leaves
            /// every general register as the caller set it.
            /// </summary>
            public static void FUN_020793D4(RecompContext ctx)
            {
                NoteEntry(0x020793D4);
                uint savedReturn = ctx.R14 & ~(uint)1;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020793C0, 1, true);
                NoteBlock(ctx, 0x020793D4);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x020793D4);
                }
                // @0x020793D4: bx r14
                {
                    var _tgt = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_tgt, (_tgt & 1) != 0);
                    // If R14 no longer matches the entry value, it is followed as an indirect jump
                    // and tail jump instead of a plain return.
                    if ((_tgt & ~(uint)1) != savedReturn)
                    {
                        { var _nrTgt = ctx.R14; IndirectJump(ctx, _tgt); TailJump(ctx, _nrTgt, savedReturn); }
                    }
                }
                // The T bit follows LR bit 0, so the caller resumes in the matching instruction
                // set.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }

            /// <summary>
            /// Returns in R0 (byte − 1) &amp; 0xFF for the record index in R0. It returns 0 when R0
            /// is 0xFFFFFFFF or the record's halfword at offset 20 is 0. The 598-byte record at
            /// 35265420 + index*598 is copied to sp+68 in a 668-byte frame. FUN_0203C8C0 gets R0 =
            /// sp and R1 = that halfword, and FUN_02075FE4 gets R0 = sp+16 and R1 = sp. The byte is
            /// then read from sp+66.
            /// </summary>
            public static void FUN_020793D8(RecompContext ctx)
            {
                NoteEntry(0x020793D8);
                uint savedReturn = ctx.R14 & ~(uint)1;
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x020793F4)) goto _loc_20793F4;
                    if (TakePendingResume(0x02079410)) goto _loc_2079410;
                    if (TakePendingResume(0x0207941A)) goto _loc_207941A;
                    if (TakePendingResume(0x02079426)) goto _loc_2079426;
                    if (TakePendingResume(0x02079428)) goto _loc_2079428;
                }
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x020793C0, 4, true) + CPUTiming.FetchCycles(0x020793E0, 3, true));
                NoteBlock(ctx, 0x020793D8);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x020793D8);
                }
                // push {r4-r5, lr}
                var _v24 = ctx.R13;
                var _v25 = _v24 - 12;
                Memory.Write32(_v25, ctx.R4);
                Memory.Write32(_v25 + 4, ctx.R5);
                Memory.Write32(_v25 + 8, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_v25, 3, true);
                ctx.R13 = _v24 - 12; // 0xFFFFFFF4
                // 0x1FC + 0xA0 gives a 668-byte frame; the epilogue adds the same two amounts
                // back.
                ctx.R13 = ctx.R13 - 0x1FC;
                ctx.R13 = ctx.R13 - 0xA0;
                // mvn r1, #0x0
                ctx.R1 = 0;
                ctx.R1 = ~ctx.R1;
                // cmp r0, r1
                var _v26 = ctx.R0;
                var _v27 = ctx.R1;
                var _v28 = _v26 - _v27;
                ctx.Z = _v28 == 0;         // EQ
                ctx.C = _v26 >= _v27;      // HS/CS
                ctx.V = ((_v26 ^ _v27) & (_v26 ^ _v28)) >> 31 != 0;
                // Index 0xFFFFFFFF returns 0 without touching the table.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02079426, true);
                    goto _loc_2079426;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020793E0, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02079430);
                // Offset is index * 598; for example, index 2 gives 1196, so copying starts at
                // 35265420 + 1196.
                ctx.R1 = 598;
                ctx.R2 = ctx.R0;
                var _v29 = ctx.R1 * ctx.R2;
                ctx.R2 = _v29;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02079434);
                ctx.R0 = 35265420;
                // Halfword count is 598 >> 1 = 299, so the loop copies exactly one record.
                ctx.R1 = ctx.R1 >> 1;
                ctx.R3 = ctx.R0 + ctx.R2;
                // Destination sp+68: the 598 bytes end at sp+666, inside the 668-byte frame.
                ctx.R2 = ctx.R13 + 0x44;
            _loc_20793F4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020793E0, 6, true);
                // Each pass re-enters this block, so events can be serviced between halfwords; a
                // resume here continues with R1–R3 as they were left.
                NoteBlock(ctx, 0x020793F4);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x020793F4);
                }
                // Copy one halfword, advance source and destination by 2, and count down.
                ctx.R0 = Loads.Halfword(ctx.R3);
                ctx.R3 = ctx.R3 + 2;
                Memory.Write16(ctx.R2, (ushort)ctx.R0);
                ctx.R2 = ctx.R2 + 2;
                var _v33 = ctx.R1 - 1;
                ctx.Z = _v33 == 0;
                ctx.R1 = _v33;
                // Z is set only when the count reaches 0; until then, branch back for the next
                // halfword.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020793F4, true);
                    goto _loc_20793F4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079400, 4, true);
                ctx.R0 = ctx.R13 + 0x44;
                // Offset 20 of the copied record (sp+88) is the same field FUN_02079394 reads
                // straight from the table.
                ctx.R1 = Loads.Halfword(ctx.R0 + 20);
                var _v34 = ctx.R1;
                var _v35 = (uint)0;
                var _v36 = _v34 - _v35;
                ctx.Z = _v36 == 0;              // EQ
                ctx.C = _v34 >= _v35;           // HS/CS
                ctx.V = ((_v34 ^ _v35) & (_v34 ^ _v36)) >> 31 != 0;
                // A zero field returns 0 without calling either helper.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02079426, true);
                    goto _loc_2079426;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079400, 4, true);
                // R1 still holds the nonzero field, so FUN_0203C8C0 receives (sp, field).
                ctx.R5 = ctx.R13;
                var _v37 = ctx.R5;
                var _v38 = (uint)0;
                var _v39 = _v37 + _v38;
                ctx.N = (int)_v39 < 0;
                ctx.Z = _v39 == 0;
                ctx.C = _v39 < _v37;
                ctx.V = ((_v37 ^ _v39) & (_v38 ^ _v39)) >> 31 != 0;
                ctx.R0 = _v39;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C8C0, true);
                ctx.R14 = 0x02079411;
                PushActiveCall(0x02079410);
                Funcs.FUN_0203C8C0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02079410)) return;
            _loc_2079410:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079400, 5, true);
                // R4 = sp+16 is the first argument and R1 = sp the second; as in FUN_02079394, R1
                // is the buffer FUN_0203C8C0 was given.
                ctx.R4 = ctx.R13 + 16;
                ctx.R0 = ctx.R4;
                var _v40 = ctx.R5;
                var _v41 = (uint)0;
                var _v42 = _v40 + _v41;
                ctx.N = (int)_v42 < 0;
                ctx.Z = _v42 == 0;
                ctx.C = _v42 < _v40;
                ctx.V = ((_v40 ^ _v42) & (_v41 ^ _v42)) >> 31 != 0;
                ctx.R1 = _v42;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02075FE4, true);
                ctx.R14 = 0x0207941B;
                PushActiveCall(0x0207941A);
                Funcs.FUN_02075FE4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0207941A)) return;
            _loc_207941A:
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x02079400, 3, true) + CPUTiming.FetchCycles(0x02079420, 3, true));
                // R4 = sp+66, offset 50 from the area FUN_02075FE4 got in R0.
                ctx.R4 = ctx.R4 + 50;
                ctx.R0 = Memory.Read8(ctx.R4);
                var _v43 = ctx.R0;
                var _v44 = (uint)1;
                var _v45 = _v43 - _v44;
                ctx.V = ((_v43 ^ _v44) & (_v43 ^ _v45)) >> 31 != 0;
                ctx.R0 = _v45;
                // Shifting left then right by 24 keeps the low byte of (byte − 1). Byte 5 gives 4,
                // and byte 0 gives 0xFFFFFFFF, which becomes 255.
                ctx.R0 = ctx.R0 << 24;
                var _v46 = ctx.R0 >> 24;
                ctx.N = (int)_v46 < 0;
                ctx.Z = _v46 == 0;
                // C takes the last bit shifted out by the right shift, bit 23 of the left-shifted
                // value.
                ctx.C = (ctx.R0 & 0x800000) != 0;
                ctx.R0 = _v46;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02079428, true);
                goto _loc_2079428;
            // Shared zero return for the sentinel index and for a zero field.
            _loc_2079426:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079420, 1, true);
                var _v47 = (uint)0;
                ctx.N = (int)_v47 < 0;
                ctx.Z = _v47 == 0;
                ctx.R0 = _v47;
            _loc_2079428:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02079420, 3, true);
                // Both frame parts are released so sp points at the saved R4.
                ctx.R13 = ctx.R13 + 0x1FC;
                ctx.R13 = ctx.R13 + 0xA0;
                // pop {r4, r5, pc}
                var _v13d = ctx.R13;
                var _v14d = _v13d;
                ctx.R4 = Memory.Read32(_v14d);
                ctx.R5 = Memory.Read32(_v14d + 4);
                var _pv15d = Memory.Read32(_v14d + 8);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_v14d, 3, false);
                ctx.R13 = _v13d + 12;
                Scheduler.Cycles += CPUTiming.JumpCycles(_pv15d, (_pv15d & 1) != 0);
                if ((_pv15d & ~(uint)1) == savedReturn) goto _tgt;
                var _tgtU = _pv15d & ~(uint)1U;
                // Labels inside the method, including the copy loop head, are valid pop targets.
                if (_tgtU == 0x020793F4) goto _loc_20793F4;
                if (_tgtU == 0x02079426) goto _loc_2079426;
                if (_tgtU == 0x02079428) goto _loc_2079428;
                // Other addresses in this method's range raise JumpError.
                if (_tgtU >= 0x020793DA && _tgtU <= 0x02079437) throw JumpError("FUN_020793D8", 0x0207942C, _pv15d);
                uint _tr15d = ctx.R14;
                IndirectJump(ctx, _pv15d);
                TailJump(ctx, _tr15d, savedReturn);
            _tgt:
                // Conditional pop returned to caller — return to caller.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_pv15d & 1u) << 5), 0xFF);
                return;
            }

            /// <summary>
            /// Returns a code in R0 for the value in R0, and 0 when R0 is 0. Otherwise FUN_0203C8C0
            /// is called with R0 = sp and R1 = the input. The byte then at sp+2 maps 7→1, 8→2, 9→3,
            /// and any other value to 0.
            /// </summary>
            public static void FUN_02079438(RecompContext ctx)
            {
                NoteEntry(0x02079438);
                uint savedReturn = ctx.R14 & ~(uint)1;
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x02079446)) goto _loc_2079446;
                    if (TakePendingResume(0x02079458)) goto _loc_2079458;
                    if (TakePendingResume(0x0207945C)) goto _loc_207945C;
                    if (TakePendingResume(0x02079460)) goto _loc_2079460;
                    if (TakePendingResume(0x02079464)) goto _loc_2079464;
                    if (TakePendingResume(0x02079466)) goto _loc_2079466;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079420, 4, true);
                NoteBlock(ctx, 0x02079438);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x02079438);
                }
                // push {r3, lr}
                var _v13 = ctx.R13;
                var _v14 = _v13 - 8;
                // R3 is pushed with LR and restored by the pop, so the caller gets R3 back
                // whatever the callee did to it.
                Memory.Write32(_v14, ctx.R3);
                Memory.Write32(_v14 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_v14, 2, true);
                ctx.R13 = _v13 - 8;
                // A 16-byte stack area is reserved below the saved pair.
                ctx.R13 = ctx.R13 - 0x10;
                var _v15 = ctx.R0;
                var _v16 = (uint)0;
                var _v17 = _v15 + _v16;
                ctx.N = (int)_v17 < 0;
                ctx.Z = _v17 == 0;
                ctx.C = _v17 < _v15;
                ctx.V = ((_v15 ^ _v17) & (_v16 ^ _v17)) >> 31 != 0;
                // Flag-setting move R1 = R0; a zero input branches to return 0, and FUN_0203C8C0
                // is never called.
                ctx.R1 = _v17;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02079464, true);
                    goto _loc_2079464;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079440, 3, true);
                // R0 = sp points at the 16-byte area, while R1 carries the input.
                ctx.R0 = ctx.R13;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C8C0, true);
                ctx.R14 = 0x02079447;
                PushActiveCall(0x02079446);
                Funcs.FUN_0203C8C0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02079446)) return;
            _loc_2079446:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079440, 4, true);
                ctx.R0 = ctx.R13;
                // The zero-extended byte at offset 2 is compared with 7, 8 and 9 in turn.
                ctx.R0 = Memory.Read8(ctx.R0 + 2);
                var _v18 = ctx.R0;
                var _v19 = (uint)7;
                var _v20 = _v18 - _v19;
                ctx.Z = _v20 == 0;
                ctx.C = _v18 >= _v19;
                ctx.V = ((_v18 ^ _v19) & (_v18 ^ _v20)) >> 31 != 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02079458, true);
                    goto _loc_2079458;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079440, 2, true);
                var _v21 = ctx.R0;
                var _v22 = (uint)8;
                var _v23 = _v21 - _v22;
                ctx.Z = _v23 == 0;
                ctx.C = _v21 >= _v22;
                ctx.V = ((_v21 ^ _v22) & (_v21 ^ _v23)) >> 31 != 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0207945C, true);
                    goto _loc_207945C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079440, 2, true);
                var _v24 = ctx.R0;
                var _v25 = (uint)9;
                var _v26 = _v24 - _v25;
                ctx.Z = _v26 == 0;
                ctx.C = _v24 >= _v25;
                ctx.V = ((_v24 ^ _v25) & (_v24 ^ _v26)) >> 31 != 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02079460, true);
                    goto _loc_2079460;
                }
                // No match, such as values below 7 or above 9, falls through to the zero return.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079440, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02079464, true);
                goto _loc_2079464;
            _loc_2079458:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079440, 2, true);
                // Each matched case loads its code into R0 and jumps to the shared epilogue.
                var _v27 = (uint)1;
                ctx.N = (int)_v27 < 0;
                ctx.Z = _v27 == 0;
                ctx.R0 = _v27;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02079466, true);
                goto _loc_2079466;
            _loc_207945C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079440, 2, true);
                var _v28 = (uint)2;
                ctx.N = (int)_v28 < 0;
                ctx.Z = _v28 == 0;
                ctx.R0 = _v28;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02079466, true);
                goto _loc_2079466;
            _loc_2079460:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079460, 2, true);
                var _v29 = (uint)3;
                ctx.N = (int)_v29 < 0;
                ctx.Z = _v29 == 0;
                ctx.R0 = _v29;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02079466, true);
                goto _loc_2079466;
            _loc_2079464:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079460, 1, true);
                var _v30 = (uint)0;
                ctx.N = (int)_v30 < 0;
                ctx.Z = _v30 == 0;
                ctx.R0 = _v30;
            // The epilogue releases the 16-byte area before popping R3 and the return address.
            _loc_2079466:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02079460, 2, true);
                ctx.R13 = ctx.R13 + 0x10;
                // pop {r3, pc}
                var _v13b = ctx.R13;
                var _v14b = _v13b;
                ctx.R3 = Memory.Read32(_v14b);
                var _pv15 = Memory.Read32(_v14b + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_v14b, 2, false);
                ctx.R13 = _v13b + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(_pv15, (_pv15 & 1) != 0);
                // The entry LR gives the normal return; in-method labels continue there, and other
                // in-range addresses raise JumpError.
                if ((_pv15 & ~(uint)1) == savedReturn) goto _tgt;
                var _tgtU = _pv15 & ~(uint)1U;
                if (_tgtU == 0x02079458) goto _loc_2079458;
                if (_tgtU == 0x0207945C) goto _loc_207945C;
                if (_tgtU == 0x02079460) goto _loc_2079460;
                if (_tgtU == 0x02079464) goto _loc_2079464;
                if (_tgtU == 0x02079466) goto _loc_2079466;
                if (_tgtU >= 0x0207943A && _tgtU <= 0x02079469) throw JumpError("FUN_02079438", 0x02079468, _pv15);
                uint _tr15 = ctx.R14;
                IndirectJump(ctx, _pv15);
                TailJump(ctx, _tr15, savedReturn);
            _tgt:
                // Conditional pop returned to caller — return to caller.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_pv15 & 1u) << 5), 0xFF);
                return;
            }

            /// <summary>
            /// Another empty routine returning through LR. It behaves like FUN_020793D4 but charges
            /// its fetch against a different block base.
            /// </summary>
            public static void FUN_0207946C(RecompContext ctx)
            {
                NoteEntry(0x0207946C);
                uint savedReturn = ctx.R14 & ~(uint)1;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079460, 1, true);
                NoteBlock(ctx, 0x0207946C);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x0207946C);
                }
                // @0x0207946C: bx r14
                {
                    var _tgt = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_tgt, (_tgt & 1) != 0);
                    if ((_tgt & ~(uint)1) != savedReturn)
                    {
                        { var _nrTgt = ctx.R14; IndirectJump(ctx, _tgt); TailJump(ctx, _nrTgt, savedReturn); }
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
