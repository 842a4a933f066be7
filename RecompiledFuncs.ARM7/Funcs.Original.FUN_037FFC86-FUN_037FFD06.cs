/*
 * Walks up to 16 entries of an 84-byte table, one per set bit of a mask, and does a fixed series
 * of steps on each selected entry that is not already marked in a status word. It also holds a
 * helper that clears mask bits in one of two fixed words. FUN_037FFC9C builds a 32-byte frame,
 * starts the index R5 at 0 and the mask R6 at its R0 argument, then tail-calls FUN_037FFD06.
 * FUN_037FFD06 and static_1_037FFCB0 call each other once per bit, so the C# stack grows instead
 * of looping. static_1_037FFC32 and FUN_037FFC86 form the same pair over another table, taking
 * their masks from R7 and the frame word at SP+0. Every method adds its cost to Scheduler.Cycles.
 */
using LibRecomp;
using LibRecomp.ARM7;
using Memory = NTRModern.ARM7.Memory;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Loop body for the FUN_037FFC86 loop. On entry R5 is the entry index and bit 0 of R6 says
        /// whether to process it. The pending-resume checks let a rebuilt call chain jump straight
        /// back to the point after any of its calls, or to the advance step.
        /// </summary>
        public static void static_1_037FFC32(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FFC32u);
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x037FFC5Eu)) { goto L_037FFC5E; }
                if (Recomp.TakePendingResume(0x037FFC66u)) { goto L_037FFC66; }
                if (Recomp.TakePendingResume(0x037FFC74u)) { goto L_037FFC74; }
                if (Recomp.TakePendingResume(0x037FFC82u)) { goto L_037FFC82; }
            }
            // The fixed entry cost is charged before the block is noted. Events whose time has
            // come are handled here, at the block boundary, before any register is touched.
            NTRModern.ARM7.Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 0x037FFC32u);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x037FFC32u);
            }
            ctx.R0 = 1u;
            // This is a bit-0 test of the mask. For example, R6 = 0b1010 skips entry 0 and goes
            // straight to the advance step.
            var _v0 = (ctx.R0 & ctx.R6);
            ctx.Z = _v0 == 0;
            if (ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 2*2 /*cycles*/;
                goto L_037FFC82;
            } else {
                NTRModern.ARM7.Scheduler.Cycles += 15*2 /*cycles*/;
            }
            ctx.R0 = 84u;
            ctx.R1 = ctx.R5;
            // The multiply cost depends on the multiplier value, so it is charged through
            // CPUTiming rather than as a constant.
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.Multiply(ctx.R1);
            // This computes the entry address as table base + R5 * 84. For example, R5 = 3 gives
            // offset 252 (0xFC) from the base read out of the literal word.
            var _v1 = ctx.R0 * ctx.R1;
            ctx.R1 = _v1;
            ctx.R0 = Loads.Word(0x037FFC94u);
            var _v2 = ctx.R0;
            var _v3 = ctx.R1;
            var _v4 = _v2 + _v3;
            ctx.C = _v4 < _v2;
            ctx.R4 = _v4;
            ctx.R0 = Loads.Word(0x037FFC98u);
            // Entries whose bit (1 << R5) is set in the word at offset 4 of the status block are
            // skipped without any change. For example, R5 = 3 tests bit value 8.
            ctx.R1 = Loads.Word(ctx.R0 + 4u /*#4*/);
            ctx.R0 = 1u;
            ctx.R0 = Shifter.LSL(ctx.R0, (ctx.R5 & 0xFFu));
            var _v5 = (ctx.R0 & ctx.R1);
            ctx.Z = _v5 == 0;
            if (!ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 2*2 /*cycles*/;
                goto L_037FFC82;
            } else {
                NTRModern.ARM7.Scheduler.Cycles += 4*2 /*cycles*/;
            }
            // The optional first call happens only when the entry's word at +0x48 is non-zero.
            // FUN_037FB9A0 then gets R0 = entry, R1 = 0, R2 = the word at +0x4C and R3 = the word
            // at +0x48.
            ctx.R3 = Loads.Word(ctx.R4 + 0x48u);
            var _v6 = ctx.R3;
            ctx.Z = _v6 == 0;
            if (ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 2*2 /*cycles*/;
            } else {
                NTRModern.ARM7.Scheduler.Cycles += 6*2 /*cycles*/;
                ctx.R2 = Loads.Word(ctx.R4 + 0x4Cu);
                // This is an add of zero that copies R4 into R0, so C and V always come out clear.
                // N and Z come from the separate zero load into R1 that follows.
                var _v8 = ctx.R4;
                var _v9 = 0u;
                var _v10 = _v8 + _v9;
                ctx.C = _v10 < _v8;
                ctx.V = (int)(((_v8 ^ _v10) & (_v9 ^ _v10))) < 0;
                ctx.R0 = _v10;
                var _v11 = 0u;
                ctx.N = (int)_v11 < 0;
                ctx.Z = _v11 == 0;
                ctx.R1 = _v11;
                NTRModern.ARM7.Scheduler.Cycles += 2*2 /*cycles*/;
                // The return address is the resume label plus 1. Bit 0 set marks a Thumb return,
                // which the epilogues later turn into the CPSR T bit.
                ctx.R14 = 0x037FFC5Fu;
                Recomp.PushActiveCall(0x037FFC5Eu);
                Funcs.FUN_037FB9A0(ctx);
                Recomp.PopActiveCall();
                // While the recompiler is unwinding, this frame stops unless Recomp accepts a
                // resume at this exact address. The steps after the call are then left to the
                // resumed path.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FFC5Eu)) { return; }
            }
        L_037FFC5E:
            NTRModern.ARM7.Scheduler.Cycles += 4*2 /*cycles*/;
            // FUN_037FF024 is called with R0 = entry index and R1 = 0. It runs for every selected
            // entry, whether or not the +0x48 call was made.
            var _v12 = ctx.R5;
            var _v13 = 0u;
            var _v14 = _v12 + _v13;
            ctx.C = _v14 < _v12;
            ctx.V = (int)(((_v12 ^ _v14) & (_v13 ^ _v14))) < 0;
            ctx.R0 = _v14;
            var _v15 = 0u;
            ctx.N = (int)_v15 < 0;
            ctx.Z = _v15 == 0;
            ctx.R1 = _v15;
            NTRModern.ARM7.Scheduler.Cycles += 2*2 /*cycles*/;
            ctx.R14 = 0x037FFC67u;
            Recomp.PushActiveCall(0x037FFC66u);
            Funcs.FUN_037FF024(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FFC66u)) { return; }
        L_037FFC66:
            NTRModern.ARM7.Scheduler.Cycles += 7*2 /*cycles*/;
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 0x22u /*#34*/;
            ctx.R0 = 0u;
            // This stores a zero byte at entry + 0x22 before FUN_037FFC18 is called with R0 =
            // entry.
            Memory.Write8(ctx.R1, ((byte)ctx.R0));
            var _v16 = ctx.R4;
            var _v17 = 0u;
            var _v18 = _v16 + _v17;
            ctx.N = (int)_v18 < 0;
            ctx.Z = _v18 == 0;
            ctx.C = _v18 < _v16;
            ctx.V = (int)(((_v16 ^ _v18) & (_v17 ^ _v18))) < 0;
            ctx.R0 = _v18;
            NTRModern.ARM7.Scheduler.Cycles += 2*2 /*cycles*/;
            ctx.R14 = 0x037FFC75u;
            Recomp.PushActiveCall(0x037FFC74u);
            Funcs.FUN_037FFC18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FFC74u)) { return; }
        L_037FFC74:
            NTRModern.ARM7.Scheduler.Cycles += 10*2 /*cycles*/;
            // This clears bits in the entry's byte at +3, first those in the frame word at SP+0,
            // then those in R7. Each step is a separate read-modify-write of memory, so both
            // stores happen.
            ctx.R1 = Memory.Read8((uint)(ctx.R4 + 0x3u /*#3*/));
            ctx.R0 = Loads.Word(ctx.R13 + 0u /*#0*/);
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write8((uint)(ctx.R4 + 0x3u /*#3*/), ((byte)ctx.R1));
            ctx.R0 = Memory.Read8((uint)(ctx.R4 + 0x3u /*#3*/));
            ctx.R0 = ctx.R0 & ~ctx.R7;
            Memory.Write8((uint)(ctx.R4 + 0x3u /*#3*/), ((byte)ctx.R0));
        L_037FFC82:
            NTRModern.ARM7.Scheduler.Cycles += 2*2 /*cycles*/;
            // This is the advance step, reached for skipped and processed entries alike. R5 goes
            // up by one (only V is set), and R6 shifts right with the dropped bit going to C. For
            // example, R5 = 0 and R6 = 0b1010 become R5 = 1 and R6 = 0b101.
            var _v19 = ctx.R5;
            var _v20 = 1u;
            var _v21 = _v19 + _v20;
            ctx.V = (int)(((_v19 ^ _v21) & (_v20 ^ _v21))) < 0;
            ctx.R5 = _v21;
            var _v22 = (ctx.R6 >> 1);
            ctx.N = (int)_v22 < 0;
            ctx.Z = _v22 == 0;
            ctx.C = ((ctx.R6 & 1u) != 0);
            ctx.R6 = _v22;
            // The loop test is reached by a direct call, so each iteration adds a C# frame. There
            // are at most 16 levels, since the test stops at R5 = 16.
            Funcs.FUN_037FFC86(ctx);
        }
        /// <summary>
        /// This is the loop test and exit for static_1_037FFC32. The loop continues while R5 &lt;
        /// 16 (signed) and R6 still has bits left. Otherwise it falls into the epilogue, which pops
        /// R3 to R7 and then a return address.
        /// </summary>
        public static void FUN_037FFC86(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FFC86u);
            uint _tv;
            var _r14_lo = ctx.R14 & ~1u;
            // Only the epilogue label can be resumed into here.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x037FFC8Eu)) { goto L_037FFC8E; }
            NTRModern.ARM7.Scheduler.Cycles += 2*2 /*cycles*/;
            Recomp.NoteBlock(ctx, 0x037FFC86u);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x037FFC86u);
            }
            var _v23 = ctx.R5;
            var _v24 = 0x10u;
            var _v25 = _v23 - _v24;
            ctx.N = (int)_v25 < 0;
            ctx.Z = _v25 == 0;
            ctx.C = _v23 >= _v24;
            ctx.V = (int)(((_v23 ^ _v24) & (_v23 ^ _v25))) < 0;
            // N == V after R5 - 16 is the signed greater-or-equal case. For example, R5 = 16 gives
            // 0, with N and V both false, and exits.
            if (ctx.N == ctx.V) {
                NTRModern.ARM7.Scheduler.Cycles += 2*2 /*cycles*/;
                goto L_037FFC8E;
            } else {
                NTRModern.ARM7.Scheduler.Cycles += 2*2 /*cycles*/;
            }
            var _v26 = ctx.R6;
            var _v27 = 0u;
            var _v28 = _v26 - _v27;
            ctx.N = (int)_v28 < 0;
            ctx.Z = _v28 == 0;
            ctx.C = _v26 >= _v27;
            ctx.V = (int)(((_v26 ^ _v27) & (_v26 ^ _v28))) < 0;
            if (ctx.Z) {
                goto L_037FFC8E;
            } else {
                NTRModern.ARM7.Scheduler.Cycles += 2*2 /*cycles*/;
                // R14 is saved before running the next body, because the body overwrites it with
                // its own call return addresses. The saved value and the entry return address go
                // to Recomp.TailJump afterwards.
                _tv = ctx.R14;
                Funcs.static_1_037FFC32(ctx);
                Recomp.TailJump(ctx, _tv, _r14_lo);
                return;
            }
        L_037FFC8E:
            NTRModern.ARM7.Scheduler.Cycles += 5*2 /*cycles*/;
            // This pops five words into R3 to R7 from the frame. Because the reads are sequential,
            // CPUTiming.SequentialSaving gives back part of the per-word cost.
            var _v29 = ctx.R13;
            var _v30 = _v29;
            ctx.R3 = Memory.Read32(_v30);
            ctx.R4 = Memory.Read32(_v30 + 0x4u /*#4*/);
            ctx.R5 = Memory.Read32(_v30 + 0x8u /*#8*/);
            ctx.R6 = Memory.Read32(_v30 + 0xCu /*#12*/);
            ctx.R7 = Memory.Read32(_v30 + 0x10u /*#16*/);
            NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(_v30, 5);
            ctx.R13 = _v29 + 0x14u /*#20*/;
            var _v31 = ctx.R13;
            var _v32 = _v31;
            // The next frame word is the return address. It is loaded into R3 and then used as the
            // jump target.
            ctx.R3 = Memory.Read32(_v32);
            ctx.R13 = _v31 + 0x4u /*#4*/;
            var _v33 = ctx.R3;
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(_v33, ((_v33 & 1u) != 0));
            // When the popped target equals the caller's return address with bit 0 ignored, the
            // CPSR T bit (0x20) is set from R14 bit 0 and control returns to the C# caller.
            if ((_v33 & ~1u) == _r14_lo) {
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            } else {
                if ((_v33 & ~1u) == 0x037FFC8Eu) {
                    goto L_037FFC8E;
                }
                // A target inside this method's code but not at a known label cannot be reached,
                // so it throws. The unsigned subtraction makes lower addresses wrap to huge
                // values. For example, 0x037FFC90 - 0x037FFC88 = 8 < 12 throws, while 0x037FFC80
                // wraps and goes on to IndirectJump.
                if ((_v33 & ~1u) - 0x037FFC88u /*#58719368*/ < 0xC /*#12*/) {
                    throw Recomp.JumpError("FUN_037FFC86", 0x037FFC92u, _v33);
                }
                _tv = ctx.R14;
                Recomp.IndirectJump(ctx, _v33);
                Recomp.TailJump(ctx, _tv, _r14_lo);
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
        }
        /// <summary>
        /// Entry point. R0 is the mask of table entries to handle, and bit 0 of R1 picks which
        /// status word receives the mask at the end. It saves R1 to R7 and R14 as 8 words (32
        /// bytes) and never returns through its own code: FUN_037FFD06 pops this frame.
        /// </summary>
        public static void FUN_037FFC9C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FFC9Cu);
            uint _tv;
            var _r14_lo = ctx.R14 & ~1u;
            NTRModern.ARM7.Scheduler.Cycles += 10*2 /*cycles*/;
            Recomp.NoteBlock(ctx, 0x037FFC9Cu);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x037FFC9Cu);
            }
            var _v34 = ctx.R13;
            var _v35 = _v34 - 0x20u /*#32*/;
            Memory.Write32(_v35, ctx.R1);
            Memory.Write32((uint)(_v35 + 0x4u /*#4*/), ctx.R2);
            Memory.Write32((uint)(_v35 + 0x8u /*#8*/), ctx.R3);
            Memory.Write32((uint)(_v35 + 0xCu /*#12*/), ctx.R4);
            Memory.Write32((uint)(_v35 + 0x10u /*#16*/), ctx.R5);
            Memory.Write32((uint)(_v35 + 0x14u /*#20*/), ctx.R6);
            Memory.Write32((uint)(_v35 + 0x18u /*#24*/), ctx.R7);
            Memory.Write32((uint)(_v35 + 0x1Cu /*#28*/), ctx.R14);
            // The eight stores count as one sequential burst, so part of their cost is taken back.
            NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(_v35, 8);
            ctx.R13 = _v34 - 0x20u /*#32*/;
            ctx.R7 = ctx.R0;
            ctx.R0 = 0xF8u /*#248*/;
            // The saved-register slots are reused as locals: SP+0 holds R1 (the selector), SP+4
            // holds 1 and SP+8 holds 0xF8. The last two are the bit masks the loop body clears
            // from each entry's byte at +3. For example, 0xFF & ~0xF8 & ~1 leaves 0x06.
            Memory.Write32((uint)(ctx.R13 + 0x8u /*#8*/), ctx.R0);
            ctx.R0 = 1u;
            Memory.Write32((uint)(ctx.R13 + 0u /*#0*/), ctx.R1);
            // R6 takes a copy of the mask while R7 keeps it for the final OR. R5 is zeroed as the
            // first entry index.
            var _v36 = ctx.R7;
            var _v37 = 0u;
            var _v38 = _v36 + _v37;
            ctx.C = _v38 < _v36;
            ctx.V = (int)(((_v36 ^ _v38) & (_v37 ^ _v38))) < 0;
            ctx.R6 = _v38;
            var _v39 = 0u;
            ctx.N = (int)_v39 < 0;
            ctx.Z = _v39 == 0;
            ctx.R5 = _v39;
            Memory.Write32((uint)(ctx.R13 + 0x4u /*#4*/), ctx.R0);
            NTRModern.ARM7.Scheduler.Cycles += 2*2 /*cycles*/;
            _tv = ctx.R14;
            Funcs.FUN_037FFD06(ctx);
            Recomp.TailJump(ctx, _tv, _r14_lo);
        }
        /// <summary>
        /// This is the loop body for FUN_037FFD06. It follows the same path as static_1_037FFC32
        /// but uses the table base and status block from the literal words at 0x037FFD30 and
        /// 0x037FFD34, and takes both masks for byte +3 from the frame.
        /// </summary>
        public static void static_1_037FFCB0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FFCB0u);
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x037FFCDCu)) { goto L_037FFCDC; }
                if (Recomp.TakePendingResume(0x037FFCE4u)) { goto L_037FFCE4; }
                if (Recomp.TakePendingResume(0x037FFCF2u)) { goto L_037FFCF2; }
                if (Recomp.TakePendingResume(0x037FFD02u)) { goto L_037FFD02; }
            }
            NTRModern.ARM7.Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 0x037FFCB0u);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x037FFCB0u);
            }
            ctx.R0 = 1u;
            var _v40 = (ctx.R0 & ctx.R6);
            ctx.Z = _v40 == 0;
            if (ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 2*2 /*cycles*/;
                goto L_037FFD02;
            } else {
                NTRModern.ARM7.Scheduler.Cycles += 15*2 /*cycles*/;
            }
            ctx.R0 = 84u;
            ctx.R1 = ctx.R5;
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.Multiply(ctx.R1);
            var _v41 = ctx.R0 * ctx.R1;
            ctx.R1 = _v41;
            // Entry address = table base + R5 * 84. For example, R5 = 2 gives an offset of 168.
            ctx.R0 = Loads.Word(0x037FFD30u);
            var _v42 = ctx.R0;
            var _v43 = ctx.R1;
            var _v44 = _v42 + _v43;
            ctx.C = _v44 < _v42;
            ctx.R4 = _v44;
            ctx.R0 = Loads.Word(0x037FFD34u);
            // This is the word at offset 4 of the status block. It is the same word FUN_037FFD06
            // ORs the mask into when bit 0 of the selector is clear, so an entry marked there is
            // skipped.
            ctx.R1 = Loads.Word(ctx.R0 + 4u /*#4*/);
            ctx.R0 = 1u;
            ctx.R0 = Shifter.LSL(ctx.R0, (ctx.R5 & 0xFFu));
            var _v45 = (ctx.R0 & ctx.R1);
            ctx.Z = _v45 == 0;
            if (!ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 2*2 /*cycles*/;
                goto L_037FFD02;
            } else {
                NTRModern.ARM7.Scheduler.Cycles += 4*2 /*cycles*/;
            }
            // The FUN_037FB9A0 call is made only for a non-zero word at +0x48, with R0 = entry, R1
            // = 0, R2 = the word at +0x4C and R3 = the word at +0x48.
            ctx.R3 = Loads.Word(ctx.R4 + 0x48u);
            var _v46 = ctx.R3;
            ctx.Z = _v46 == 0;
            if (ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 2*2 /*cycles*/;
            } else {
                NTRModern.ARM7.Scheduler.Cycles += 6*2 /*cycles*/;
                ctx.R2 = Loads.Word(ctx.R4 + 0x4Cu);
                var _v48 = ctx.R4;
                var _v49 = 0u;
                var _v50 = _v48 + _v49;
                ctx.C = _v50 < _v48;
                ctx.V = (int)(((_v48 ^ _v50) & (_v49 ^ _v50))) < 0;
                ctx.R0 = _v50;
                var _v51 = 0u;
                ctx.N = (int)_v51 < 0;
                ctx.Z = _v51 == 0;
                ctx.R1 = _v51;
                NTRModern.ARM7.Scheduler.Cycles += 2*2 /*cycles*/;
                ctx.R14 = 0x037FFCDDu;
                Recomp.PushActiveCall(0x037FFCDCu);
                Funcs.FUN_037FB9A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FFCDCu)) { return; }
            }
        L_037FFCDC:
            NTRModern.ARM7.Scheduler.Cycles += 4*2 /*cycles*/;
            var _v52 = ctx.R5;
            var _v53 = 0u;
            var _v54 = _v52 + _v53;
            ctx.C = _v54 < _v52;
            ctx.V = (int)(((_v52 ^ _v54) & (_v53 ^ _v54))) < 0;
            ctx.R0 = _v54;
            var _v55 = 0u;
            ctx.N = (int)_v55 < 0;
            ctx.Z = _v55 == 0;
            ctx.R1 = _v55;
            NTRModern.ARM7.Scheduler.Cycles += 2*2 /*cycles*/;
            ctx.R14 = 0x037FFCE5u;
            Recomp.PushActiveCall(0x037FFCE4u);
            Funcs.FUN_037FF024(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FFCE4u)) { return; }
        L_037FFCE4:
            NTRModern.ARM7.Scheduler.Cycles += 7*2 /*cycles*/;
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 0x22u /*#34*/;
            ctx.R0 = 0u;
            // This writes a zero byte at entry + 0x22, then calls FUN_037FFC18 with R0 = entry.
            Memory.Write8(ctx.R1, ((byte)ctx.R0));
            var _v56 = ctx.R4;
            var _v57 = 0u;
            var _v58 = _v56 + _v57;
            ctx.N = (int)_v58 < 0;
            ctx.Z = _v58 == 0;
            ctx.C = _v58 < _v56;
            ctx.V = (int)(((_v56 ^ _v58) & (_v57 ^ _v58))) < 0;
            ctx.R0 = _v58;
            NTRModern.ARM7.Scheduler.Cycles += 2*2 /*cycles*/;
            ctx.R14 = 0x037FFCF3u;
            Recomp.PushActiveCall(0x037FFCF2u);
            Funcs.FUN_037FFC18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FFCF2u)) { return; }
        L_037FFCF2:
            NTRModern.ARM7.Scheduler.Cycles += 12*2 /*cycles*/;
            // This clears the bits in SP+8 (0xF8 as set up by FUN_037FFC9C) and then in SP+4 (1)
            // from the byte at entry + 3. The byte is re-read between the two stores.
            ctx.R1 = Memory.Read8((uint)(ctx.R4 + 0x3u /*#3*/));
            ctx.R0 = Loads.Word(ctx.R13 + 0x8u /*#8*/);
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write8((uint)(ctx.R4 + 0x3u /*#3*/), ((byte)ctx.R1));
            ctx.R1 = Memory.Read8((uint)(ctx.R4 + 0x3u /*#3*/));
            ctx.R0 = Loads.Word(ctx.R13 + 0x4u /*#4*/);
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write8((uint)(ctx.R4 + 0x3u /*#3*/), ((byte)ctx.R1));
        L_037FFD02:
            NTRModern.ARM7.Scheduler.Cycles += 2*2 /*cycles*/;
            // The index moves to the next entry and the mask moves to the next bit. This step is
            // shared by skipped, unselected and processed entries.
            var _v59 = ctx.R5;
            var _v60 = 1u;
            var _v61 = _v59 + _v60;
            ctx.V = (int)(((_v59 ^ _v61) & (_v60 ^ _v61))) < 0;
            ctx.R5 = _v61;
            var _v62 = (ctx.R6 >> 1);
            ctx.N = (int)_v62 < 0;
            ctx.Z = _v62 == 0;
            ctx.C = ((ctx.R6 & 1u) != 0);
            ctx.R6 = _v62;
            // Calling the test again makes the next iteration a nested call, up to 16 deep.
            Funcs.FUN_037FFD06(ctx);
        }
        /// <summary>
        /// This is the loop test, the final status update and the epilogue for the frame
        /// FUN_037FFC9C built. It can be resumed at the update, the alternative update or the
        /// epilogue label.
        /// </summary>
        public static void FUN_037FFD06(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FFD06u);
            uint _tv;
            var _r14_lo = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x037FFD0Eu)) { goto L_037FFD0E; }
                if (Recomp.TakePendingResume(0x037FFD20u)) { goto L_037FFD20; }
                if (Recomp.TakePendingResume(0x037FFD28u)) { goto L_037FFD28; }
            }
            NTRModern.ARM7.Scheduler.Cycles += 2*2 /*cycles*/;
            Recomp.NoteBlock(ctx, 0x037FFD06u);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x037FFD06u);
            }
            var _v63 = ctx.R5;
            var _v64 = 0x10u;
            var _v65 = _v63 - _v64;
            ctx.N = (int)_v65 < 0;
            ctx.C = _v63 >= _v64;
            ctx.V = (int)(((_v63 ^ _v64) & (_v63 ^ _v65))) < 0;
            // When R5 >= 16 (signed), the code falls straight through to the status update. It
            // does the same when R6 has run out of bits.
            if (ctx.N == ctx.V) {
                NTRModern.ARM7.Scheduler.Cycles += 2*2 /*cycles*/;
            } else {
                NTRModern.ARM7.Scheduler.Cycles += 2*2 /*cycles*/;
                var _v66 = ctx.R6;
                var _v67 = 0u;
                var _v68 = _v66 - _v67;
                ctx.N = (int)_v68 < 0;
                ctx.Z = _v68 == 0;
                ctx.C = _v66 >= _v67;
                ctx.V = (int)(((_v66 ^ _v67) & (_v66 ^ _v68))) < 0;
                if (!ctx.Z) {
                    NTRModern.ARM7.Scheduler.Cycles += 2*2 /*cycles*/;
                    _tv = ctx.R14;
                    Funcs.static_1_037FFCB0(ctx);
                    Recomp.TailJump(ctx, _tv, _r14_lo);
                    return;
                } else {
                    goto L_037FFD0E;
                }
            }
        L_037FFD0E:
            NTRModern.ARM7.Scheduler.Cycles += 5*2 /*cycles*/;
            // Bit 0 of the saved R1 argument picks the status word. When set, the mask in R7 is
            // ORed into the word at offset 0 of the status block. When clear, it goes into the
            // word at offset 4, which the loop body checks to skip entries.
            ctx.R0 = Loads.Word(ctx.R13 + 0u /*#0*/);
            ctx.R1 = 1u;
            var _v69 = (ctx.R0 & ctx.R1);
            ctx.Z = _v69 == 0;
            if (ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 2*2 /*cycles*/;
                goto L_037FFD20;
            } else {
                NTRModern.ARM7.Scheduler.Cycles += 7*2 /*cycles*/;
            }
            ctx.R0 = Loads.Word(0x037FFD34u);
            ctx.R1 = Loads.Word(ctx.R0 + 0u /*#0*/);
            var _v70 = (ctx.R1 | ctx.R7);
            ctx.N = (int)_v70 < 0;
            ctx.Z = _v70 == 0;
            ctx.R1 = _v70;
            Memory.Write32(ctx.R0 + 0u /*#0*/, ctx.R1);
            NTRModern.ARM7.Scheduler.Cycles += 2*2 /*cycles*/;
            goto L_037FFD28;
        L_037FFD20:
            NTRModern.ARM7.Scheduler.Cycles += 6*2 /*cycles*/;
            ctx.R0 = Loads.Word(0x037FFD34u);
            ctx.R1 = Loads.Word(ctx.R0 + 4u /*#4*/);
            var _v71 = (ctx.R1 | ctx.R7);
            ctx.N = (int)_v71 < 0;
            ctx.Z = _v71 == 0;
            ctx.R1 = _v71;
            Memory.Write32((uint)(ctx.R0 + 4u /*#4*/), ctx.R1);
        L_037FFD28:
            NTRModern.ARM7.Scheduler.Cycles += 5*2 /*cycles*/;
            var _v72 = ctx.R13;
            var _v73 = _v72;
            // This pops seven words into R1 to R7. Because the R2 slot was reused, R2 returns as 1
            // rather than the caller's value, and R3 is then overwritten with the return address.
            ctx.R1 = Memory.Read32(_v73);
            ctx.R2 = Memory.Read32(_v73 + 0x4u /*#4*/);
            ctx.R3 = Memory.Read32(_v73 + 0x8u /*#8*/);
            ctx.R4 = Memory.Read32(_v73 + 0xCu /*#12*/);
            ctx.R5 = Memory.Read32(_v73 + 0x10u /*#16*/);
            ctx.R6 = Memory.Read32(_v73 + 0x14u /*#20*/);
            ctx.R7 = Memory.Read32(_v73 + 0x18u /*#24*/);
            NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(_v73, 7);
            // The 28 bytes popped here plus the 4-byte return address undo the 32-byte frame from
            // FUN_037FFC9C.
            ctx.R13 = _v72 + 0x1Cu /*#28*/;
            var _v74 = ctx.R13;
            var _v75 = _v74;
            ctx.R3 = Memory.Read32(_v75);
            ctx.R13 = _v74 + 0x4u /*#4*/;
            var _v76 = ctx.R3;
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(_v76, ((_v76 & 1u) != 0));
            if ((_v76 & ~1u) == _r14_lo) {
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            } else {
                // Targets at any of the three labels in this method are followed locally instead
                // of through IndirectJump.
                if ((_v76 & ~1u) == 0x037FFD0Eu) {
                    goto L_037FFD0E;
                }
                if ((_v76 & ~1u) == 0x037FFD20u) {
                    goto L_037FFD20;
                }
                if ((_v76 & ~1u) == 0x037FFD28u) {
                    goto L_037FFD28;
                }
                // The guarded range is 0x037FFD08 up to but not including 0x037FFD2E (0x037FFD08 +
                // 0x26). Any other unmatched target goes through Recomp.IndirectJump.
                if ((_v76 & ~1u) - 0x037FFD08u /*#58719496*/ < 0x26 /*#38*/) {
                    throw Recomp.JumpError("FUN_037FFD06", 0x037FFD2Cu, _v76);
                }
                _tv = ctx.R14;
                Recomp.IndirectJump(ctx, _v76);
                Recomp.TailJump(ctx, _tv, _r14_lo);
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
        }
        /// <summary>
        /// This clears the bits given in R0 from one of two words at fixed addresses. Bit 0 of R1
        /// selects 0x03805C48 when set and 0x03805C4C when clear. For example, a word of 0xF with
        /// R0 = 0x5 becomes 0xA. It returns through R14 with no stack use.
        /// </summary>
        public static void static_1_037FFD38(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FFD38u);
            uint _tv;
            var _r14_lo = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x037FFD4Au)) { goto L_037FFD4A; }
            NTRModern.ARM7.Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 0x037FFD38u);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x037FFD38u);
            }
            ctx.R2 = 1u;
            var _v77 = (ctx.R1 & ctx.R2);
            ctx.Z = _v77 == 0;
            if (ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 2*2 /*cycles*/;
            } else {
                NTRModern.ARM7.Scheduler.Cycles += 9*2 /*cycles*/;
                ctx.R1 = 0x03805C48u;
                // R0 is inverted so that the AND clears exactly its set bits. N and Z reflect the
                // new word value.
                ctx.R0 = ~ctx.R0;
                ctx.R2 = Loads.Word(ctx.R1 + 0u /*#0*/);
                var _v78 = (ctx.R0 & ctx.R2);
                ctx.N = (int)_v78 < 0;
                ctx.Z = _v78 == 0;
                ctx.R0 = _v78;
                Memory.Write32(ctx.R1 + 0u /*#0*/, ctx.R0);
                var _v79 = ctx.R14;
                NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(_v79, ((_v79 & 1u) != 0));
                // The return target is R14 itself. It is compared against the value captured at
                // entry, and on a match the T bit is set from R14 bit 0.
                if ((_v79 & ~1u) == _r14_lo) {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                } else {
                    if ((_v79 & ~1u) == 0x037FFD4Au) {
                        goto L_037FFD4A;
                    }
                    // Targets from 0x037FFD3A up to but not including 0x037FFD74 (0x3A bytes) that
                    // are not the label below throw JumpError.
                    if ((_v79 & ~1u) - 0x037FFD3Au /*#58719546*/ < 0x3A /*#58*/) {
                        throw Recomp.JumpError("static_1_037FFD38", 0x037FFD48u, _v79);
                    }
                    _tv = ctx.R14;
                    Recomp.IndirectJump(ctx, _v79);
                    Recomp.TailJump(ctx, _tv, _r14_lo);
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                }
            }
        L_037FFD4A:
            while (true) {
                NTRModern.ARM7.Scheduler.Cycles += 9*2 /*cycles*/;
                ctx.R1 = 0x03805C48u;
                ctx.R0 = ~ctx.R0;
                // The second word lies 4 bytes past the first, at 0x03805C4C.
                ctx.R2 = Loads.Word(ctx.R1 + 4u /*#4*/);
                var _v80 = (ctx.R0 & ctx.R2);
                ctx.N = (int)_v80 < 0;
                ctx.Z = _v80 == 0;
                ctx.R0 = _v80;
                Memory.Write32((uint)(ctx.R1 + 4u /*#4*/), ctx.R0);
                var _v81 = ctx.R14;
                NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(_v81, ((_v81 & 1u) != 0));
                if ((_v81 & ~1u) == _r14_lo) {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                } else {
                    if ((_v81 & ~1u) == 0x037FFD4Au) {
                        continue;
                    }
                    if ((_v81 & ~1u) - 0x037FFD3Au /*#58719546*/ < 0x3A /*#58*/) {
                        throw Recomp.JumpError("static_1_037FFD38", 0x037FFD54u, _v81);
                    }
                    _tv = ctx.R14;
                    Recomp.IndirectJump(ctx, _v81);
                    Recomp.TailJump(ctx, _tv, _r14_lo);
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                }
            }
        }
    }
}
