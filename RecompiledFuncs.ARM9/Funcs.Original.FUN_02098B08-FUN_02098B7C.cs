/*
 * Tests fixed-size records of 0x120 bytes, whose base address is read from offset 20 of the block
 * at 0x021A752C, and passes records that qualify to FUN_02098A94. FUN_02098B08 takes a record
 * index in R0. It calls FUN_02098A94 on record index+4 when two bytes in a 0xB0-stride table have
 * the right values; otherwise it checks the indexed record's flag bit and callback first.
 * FUN_02098B7C applies the flag-and-callback test to records 0 to 18 in turn while its running
 * result stays nonzero. Both keep registers in ctx and add estimated costs to the shared Cycles
 * counter. Both use the pending-resume and unwinding hooks so an interrupted call can re-enter at
 * its return label.
 */
using System;
using LibRecomp.ARM9;
using LibRecomp;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Takes a record index in R0 and returns in R0 either a result of FUN_02098A94 or 1.
            /// R4-R6 and the return address are saved on the emulated stack and restored on every
            /// exit path.
            /// </summary>
            public static void FUN_02098B08(RecompContext ctx) {
                Recomp.NoteEntry(34179848u);
                // The caller's return address with bit 0 cleared; each epilogue compares the
                // popped address with it to tell a plain return from a jump elsewhere.
                uint armLR = ctx.R14 & ~1u;
                // With a resume pending, execution re-enters at the first listed return point or
                // label that TakePendingResume accepts, instead of running the prologue again.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(34179902u)) goto L_02098b3e;
                    if (Recomp.TakePendingResume(34179904u)) goto L_02098b40;
                    if (Recomp.TakePendingResume(34179918u)) goto L_02098b4e;
                    if (Recomp.TakePendingResume(34179920u)) goto L_02098b50;
                    if (Recomp.TakePendingResume(34179932u)) goto L_02098b5c;
                    if (Recomp.TakePendingResume(34179936u)) goto L_02098b60;
                    if (Recomp.TakePendingResume(34179940u)) goto L_02098b64;
                    if (Recomp.TakePendingResume(34179950u)) goto L_02098b6e;
                }
                // The fetch cost is charged and the block recorded before anything else, so the
                // scheduler can run due events once Cycles reaches NextEvent.
                Cycles += CPUTiming.FetchCycles(34179840u, 12, true) + CPUTiming.FetchCycles(34179872u, 5, true);
                Recomp.NoteBlock(ctx, 34179848u);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 34179848u);
                uint uVar4 = ctx.R13;
                // R4, R5, R6 and LR are pushed as four words below SP, lowest register at the
                // lowest address, the same layout each epilogue reads back.
                uint uVar5 = uVar4 - (4u*4u);
                Write32(uVar5, ctx.R4);
                Write32(uVar5 + 4u, ctx.R5);
                Write32(uVar5 + 8u, ctx.R6);
                Write32(uVar5 + 12u, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(uVar5, 4, true);
        
                ctx.R13 = uVar4 - 0x10;
                Cycles += CPUTiming.ReadWordCycles(34179952u);
        
                ctx.R1 = 0x021A752Cu;
        
                // 0x12 shifted left by 4 gives 0x120, the 288-byte distance between records.
                ctx.R6 = 0x12u;
        
                ctx.R6 = ctx.R6 << 4 & 0xffffffff;
        
                ctx.R4 = ctx.R0;
        
                // R3 is the base address for every record, read from offset 20 of the block at
                // 0x021A752C.
                ctx.R3 = Loads.Word(ctx.R1 + 20U);
        
                // Byte offset of record R0; for example, index 3 gives 3 × 0x120 = 0x360. R5 keeps
                // the record's address for the flag check at L_02098b40.
                uint uVar1 = ctx.R6 * ctx.R4;
                ctx.R4 = uVar1;
        
                ctx.R5 = ctx.R3 + ctx.R4 & 0xffffffff;
        
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R1 + 0x6d & 0xffffffff;
        
                // The record's byte at offset 0x6D selects an entry in a table of 0xB0-byte
                // entries; for example, value 2 gives R2 = 0x160.
                ctx.R1 = Read8(ctx.R1);
        
                ctx.R2 = 0xb0u;
        
                uint uVar2 = ctx.R1 * ctx.R2;
                ctx.R2 = uVar2;
                Cycles += CPUTiming.ReadWordCycles(34179956u);
        
                ctx.R1 = 0x021A5EF5u;
        
                // If entry byte 1 is nonzero, control goes to the flag check at L_02098b40.
                ctx.R1 = Read8(ctx.R1 + ctx.R2);
        
                uint uVar3 = ctx.R1;
                ctx.Z = uVar3 == 0;
        
                if (!ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(34179904u, true);
                    goto L_02098b40;
                }
                Cycles += CPUTiming.FetchCycles(34179872u, 4, true) + CPUTiming.ReadWordCycles(34179960u);
        
                ctx.R1 = 0x021A5EF4u;
                // If entry byte 0 is zero, control also goes to L_02098b40. Only byte 1 zero with
                // byte 0 nonzero reaches the direct call below.
                ctx.R1 = Read8(ctx.R1 + ctx.R2);
                uint uStack_24 = ctx.R1;
        
                ctx.Z = uStack_24 == 0;
        
                if (ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(34179904u, true);
                    goto L_02098b40;
                }
                Cycles += CPUTiming.FetchCycles(34179872u, 6, true);
        
                // The direct call targets record index+4, not the indexed record: R0 becomes base
                // + (index+4) × 0x120, so index 1 gives base + 0x5A0.
                ctx.R0 = ctx.R0 + 0x4 & 0xffffffff;
        
                ctx.R1 = ctx.R0;
        
                uint uVar6 = ctx.R6 * ctx.R1;
                ctx.R1 = uVar6;
        
                uint uVar7 = ctx.R3;
                uint uVar8 = ctx.R1;
                uint uVar9 = uVar7 + uVar8;
                ctx.N = (int)uVar9 < 0;
                ctx.Z = uVar9 == 0;
                ctx.C = uVar9 < uVar7;
                ctx.V = ((uVar7 ^ uVar9) & (uVar8 ^ uVar9)) >> 31 != 0;
                ctx.R0 = uVar9;
                Cycles += CPUTiming.JumpCycles(34179732u, true);
        
                // R14 gets the return point with bit 0 set. If the callee starts unwinding and
                // this frame cannot resume at 0x02098B3E, the method returns at once, leaving ctx
                // as the callee left it.
                ctx.R14 = 34179903u;
                Recomp.PushActiveCall(34179902u);
                Funcs.FUN_02098A94(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34179902u)) return;
                // The result of FUN_02098A94 in R0 becomes this method's result unchanged.
                L_02098b3e:
                Cycles += 1 + CPUTiming.FetchCycles(34179872u, 1, true);
        
                // R4-R6 and the saved LR (into t) are popped from the four slots the prologue
                // wrote, and SP gets its 16 bytes back.
                uint uVar10 = ctx.R13;
                uint uVar11 = uVar10;
                ctx.R4 = Read32(uVar11);
                ctx.R5 = Read32(uVar11 + 4);
                ctx.R6 = Read32(uVar11 + 8);
                uint t = Read32(uVar11 + 12);
                Cycles -= CPUTiming.SequentialSaving(uVar11, 4, false);
                ctx.R13 = uVar10 + (4u*4u);
                Cycles += CPUTiming.JumpCycles(t, (t & 1) != 0);
                
                // On a plain return, the CPSR T bit (0x20) is taken from bit 0 of the return
                // address, and the 0xFF mask limits the write to the control byte.
                if ((t & ~1u) == armLR) { ctx.WriteCPSR(ctx.CPSR & ~0x20u | (t & 1u) << 5, 0x000000FF); return; }
                // A popped address that matches one of this method's own labels continues there
                // instead of leaving.
                switch (t & ~1u) {
                    case 34179904u: goto L_02098b40;
                    case 34179918u: goto L_02098b4e;
                    case 34179920u: goto L_02098b50;
                    case 34179932u: goto L_02098b5c;
                    case 34179936u: goto L_02098b60;
                    case 34179940u: goto L_02098b64;
                }
                // The unsigned subtraction folds both bounds into one compare. Addresses
                // 0x02098B0A up to 0x02098B7B count as inside this routine, and one that is not a
                // known label raises JumpError. An address below the range wraps to a large value
                // and fails the test.
                if ((t & ~1u) - 34179850u < (34179964u-34179850u)) throw Recomp.JumpError("FUN_02098B08", 34179902u, t);
                // Any other address is outside code: IndirectJump runs it, then TailJump receives
                // the LR from before that jump together with armLR.
                uint t2 = ctx.R14;
                Recomp.IndirectJump(ctx, t);
                Recomp.TailJump(ctx, t2, armLR);
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (t & 1u) << 5, 0x000000FF);
                return;
                // Flag path: shifting left 31 and then right 31 isolates bit 0 of the record's
                // word at offset 104. For example, 0x00000005 becomes 1 and 0x00000004 becomes 0.
                L_02098b40:
                Cycles += CPUTiming.FetchCycles(34179904u, 5, true);
                ctx.R0 = Loads.Word(ctx.R5 + 104U);
                ctx.R0 = ctx.R0 << 31 & 0xffffffff;
                ctx.R0 = ctx.R0 >> 31;
                uint uVar12 = ctx.R0 - 0x1u;
                ctx.Z = uVar12 == 0;
                // A set bit gives R0 = 1 and skips to L_02098b50; a clear bit falls into
                // L_02098b4e, which loads 0.
                if (!ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(34179918u, true);
                } else {
                    Cycles += CPUTiming.FetchCycles(34179904u, 2, true);
                    ctx.R0 = 0x1u;
                    Cycles += CPUTiming.JumpCycles(34179920u, true);
                    goto L_02098b50;
                }
                L_02098b4e:
                Cycles += CPUTiming.FetchCycles(34179904u, 1, true);
                ctx.R0 = 0x0u;
        
                // A zero flag goes straight to L_02098b60, which returns 1.
                L_02098b50:
                Cycles += CPUTiming.FetchCycles(34179904u, 2, true);
                uint uVar13 = ctx.R0;
                uint uVar14 = 0x0u;
                uint uVar15 = uVar13 - uVar14;
                ctx.Z = uVar15 == 0;
                ctx.C = uVar13 >= uVar14;
                ctx.V = ((uVar13 ^ uVar14) & (uVar13 ^ uVar15)) >> 31 != 0;
        
                if (ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(34179936u, true);
                    goto L_02098b60;
                }
                Cycles += CPUTiming.FetchCycles(34179904u, 4, true);
                // Adding 0 copies the record address in R5 into R0 as the argument for the call
                // below.
                uint uVar16 = ctx.R5;
                uint uVar17 = 0 * 4;
                uint uVar18 = uVar16 + uVar17;
                ctx.N = (int)uVar18 < 0;
                ctx.Z = uVar18 == 0;
                ctx.C = uVar18 < uVar16;
                ctx.V = ((uVar16 ^ uVar18) & (uVar17 ^ uVar18)) >> 31 != 0;
                ctx.R0 = uVar18;
        
                // The target is found in two steps: the record's first word points to an object,
                // and the word at offset 20 of that object is the code address. LookupFunc
                // resolves it, and its bit 0 is passed to JumpCycles.
                ctx.R1 = Loads.Word(ctx.R0);
        
                ctx.R1 = Loads.Word(ctx.R1 + 20U);
                uint uStack_20 = ctx.R1;
                Cycles += CPUTiming.JumpCycles(uStack_20, (uStack_20 & 1) != 0);
        
                // This call is not bracketed by PushActiveCall, but the same unwinding check
                // follows it, with return point 0x02098B5C.
                ctx.R14 = 34179933u;
                Recomp.LookupFunc(uStack_20)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34179932u)) return;
                // A nonzero callback result leads to L_02098b64, which calls FUN_02098A94 on the
                // record; zero falls into L_02098b60, which returns 1.
                L_02098b5c:
                Cycles += CPUTiming.FetchCycles(34179904u, 2, true);
                uint uVar19 = ctx.R0;
                uint uVar20 = 0x0u;
                uint uVar21 = uVar19 - uVar20;
                ctx.Z = uVar21 == 0;
                ctx.C = uVar19 >= uVar20;
                ctx.V = ((uVar19 ^ uVar20) & (uVar19 ^ uVar21)) >> 31 != 0;
                if (!ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(34179940u, true);
                    goto L_02098b64;
                }
                L_02098b60:
                Cycles += 1 + CPUTiming.FetchCycles(34179936u, 2, true);
                uint value = 1u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R0 = value;
        
                uint uVar22 = ctx.R13;
                uint uVar23 = uVar22;
                ctx.R4 = Read32(uVar23);
                ctx.R5 = Read32(uVar23 + 4);
                ctx.R6 = Read32(uVar23 + 8);
                uint t3 = Read32(uVar23 + 12);
                Cycles -= CPUTiming.SequentialSaving(uVar23, 4, false);
                ctx.R13 = uVar22 + (4u*4u);
                Cycles += CPUTiming.JumpCycles(t3, (t3 & 1) != 0);
                
                if ((t3 & ~1u) == armLR) { ctx.WriteCPSR(ctx.CPSR & ~0x20u | (t3 & 1u) << 5, 0x000000FF); return; }
                switch (t3 & ~1u) {
                    case 34179904u: goto L_02098b40;
                    case 34179918u: goto L_02098b4e;
                    case 34179920u: goto L_02098b50;
                    case 34179932u: goto L_02098b5c;
                    case 34179936u: goto L_02098b60;
                    case 34179940u: goto L_02098b64;
                }
                if ((t3 & ~1u) - 34179850u < (34179964u-34179850u)) throw Recomp.JumpError("FUN_02098B08", 34179938u, t3);
                uint t4 = ctx.R14;
                Recomp.IndirectJump(ctx, t3);
                Recomp.TailJump(ctx, t4, armLR);
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (t3 & 1u) << 5, 0x000000FF);
                return;
                L_02098b64:
                Cycles += CPUTiming.FetchCycles(34179936u, 5, true);
                Cycles += CPUTiming.ReadWordCycles(34179952u);
        
                ctx.R0 = 0x021A752Cu;
        
                ctx.R0 = Loads.Word(ctx.R0 + 20U);
        
                uint uVar24 = ctx.R0;
                uint uVar25 = ctx.R4;
                uint uVar26 = uVar24 + uVar25;
                ctx.N = (int)uVar26 < 0;
                ctx.Z = uVar26 == 0;
                ctx.C = uVar26 < uVar24;
                ctx.V = ((uVar24 ^ uVar26) & (uVar25 ^ uVar26)) >> 31 != 0;
                ctx.R0 = uVar26;
        
                Cycles += CPUTiming.JumpCycles(34179732u, true);
                // The return point is 0x02098B6E; the epilogue there returns the callee's R0 as
                // this method's result.
                ctx.R14 = 34179951u;
                Recomp.PushActiveCall(34179950u);
                Funcs.FUN_02098A94(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34179950u)) return;
                L_02098b6e:
                Cycles += 1 + CPUTiming.FetchCycles(34179936u, 1, true);
        
                uint uVar27 = ctx.R13;
                uint uVar28 = uVar27;
                ctx.R4 = Read32(uVar28);
                ctx.R5 = Read32(uVar28 + 4);
                ctx.R6 = Read32(uVar28 + 8);
                uint t5 = Read32(uVar28 + 12);
                Cycles -= CPUTiming.SequentialSaving(uVar28, 4, false);
                ctx.R13 = uVar27 + (4u*4u);
                Cycles += CPUTiming.JumpCycles(t5, (t5 & 1) != 0);
                
                if ((t5 & ~1u) == armLR) { ctx.WriteCPSR(ctx.CPSR & ~0x20u | (t5 & 1u) << 5, 0x000000FF); return; }
                switch (t5 & ~1u) {
                    case 34179904u: goto L_02098b40;
                    case 34179918u: goto L_02098b4e;
                    case 34179920u: goto L_02098b50;
                    case 34179932u: goto L_02098b5c;
                    case 34179936u: goto L_02098b60;
                    case 34179940u: goto L_02098b64;
                }
                // Same range test as the first epilogue, with 0x02098B6E reported as the source.
                if ((t5 & ~1u) - 34179850u < (34179964u-34179850u)) throw Recomp.JumpError("FUN_02098B08", 34179950u, t5);
                uint t6 = ctx.R14;
                Recomp.IndirectJump(ctx, t5);
                Recomp.TailJump(ctx, t6, armLR);
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (t5 & 1u) << 5, 0x000000FF);
                return;
            }
            /// <summary>
            /// Returns in R0 a running status kept in R5. It starts as 1 only when the word at
            /// offset 36 of the block at 0x021A752C is zero or negative. Each record from 0 to 18
            /// whose flag bit and callback both pass replaces it with that record's FUN_02098A94
            /// result. The loop stops once it becomes 0.
            /// </summary>
            public static void FUN_02098B7C(RecompContext ctx) {
                Recomp.NoteEntry(34179964u);
                uint armLR = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(34179978u)) goto L_02098b8a;
                    if (Recomp.TakePendingResume(34179984u)) goto L_02098b90;
                    if (Recomp.TakePendingResume(34180010u)) goto L_02098baa;
                    if (Recomp.TakePendingResume(34180012u)) goto L_02098bac;
                    if (Recomp.TakePendingResume(34180022u)) goto L_02098bb6;
                    if (Recomp.TakePendingResume(34180034u)) goto L_02098bc2;
                    if (Recomp.TakePendingResume(34180036u)) goto L_02098bc4;
                    if (Recomp.TakePendingResume(34180042u)) goto L_02098bca;
                    if (Recomp.TakePendingResume(34180050u)) goto L_02098bd2;
                }
                Cycles += CPUTiming.FetchCycles(34179936u, 2, true) + CPUTiming.FetchCycles(34179968u, 4, true);
                Recomp.NoteBlock(ctx, 34179964u);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 34179964u);
                uint uVar4 = ctx.R13;
                // R3 through R7 and LR are saved as six words; the single epilogue at L_02098bd2
                // restores them in the same order.
                uint uVar5 = uVar4 - (6u*4u);
                Write32(uVar5, ctx.R3);
                Write32(uVar5 + 4, ctx.R4);
                Write32(uVar5 + 8, ctx.R5);
                Write32(uVar5 + 12, ctx.R6);
                Write32(uVar5 + 16, ctx.R7);
                Write32(uVar5 + 20, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(uVar5, 6, true);
        
                ctx.R13 = uVar4 - 0x18;
        
                Cycles += CPUTiming.ReadWordCycles(34180056u);
                ctx.R0 = 0x021A752Cu;
        
                ctx.R5 = 0x1u;
        
                ctx.R0 = Loads.Word(ctx.R0 + 36U);
                uint uVar1 = ctx.R0;
                uint uVar6 = 0x0u;
                uint uVar7 = uVar1 - uVar6;
                ctx.N = (int)uVar7 < 0;
                ctx.Z = uVar7 == 0;
                ctx.V = ((uVar1 ^ uVar6) & (uVar1 ^ uVar7)) >> 31 != 0;
        
                // Z or N≠V is a signed less-or-equal test against 0. A word of 0 or 0xFFFFFFFF
                // (−1) leaves R5 = 1. A word of 5 clears R5, so the loop never runs and the method
                // returns 0.
                if (ctx.Z || ctx.N != ctx.V) {
                    Cycles += CPUTiming.JumpCycles(34179978u, true);
                } else {
                    Cycles += CPUTiming.FetchCycles(34179968u, 1, true);
                    ctx.R5 = 0x0u;
                }
        
                L_02098b8a:
                Cycles += CPUTiming.FetchCycles(34179968u, 3, true);
                // R4 is the loop index starting at 0, and R7 keeps the block address; control
                // enters the loop at its test.
                ctx.R4 = 0x0u;
                Cycles += CPUTiming.ReadWordCycles(34180056u);
        
                ctx.R7 = 0x021A752Cu;
                Cycles += CPUTiming.JumpCycles(34180042u, true);
                goto L_02098bca;
                L_02098b90:
                Cycles += CPUTiming.FetchCycles(34179968u, 8, true) + CPUTiming.FetchCycles(34180000u, 3, true);
                Recomp.NoteBlock(ctx, 34179984u);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 34179984u);
                // R6 is the record's byte offset, index × 0x120; for example, index 18 gives
                // 0x1440.
                ctx.R0 = 0x12u;
        
                ctx.R0 = ctx.R0 << 4 & 0xffffffff;
        
                ctx.R6 = ctx.R4;
        
                uint uVar8 = ctx.R0 * ctx.R6;
                ctx.R6 = uVar8;
        
                // The record address is rebuilt from the base at R7+20, read again on each
                // iteration.
                ctx.R0 = Loads.Word(ctx.R7 + 20U);
        
                ctx.R0 = ctx.R0 + ctx.R6 & 0xffffffff;
        
                // Bit 0 of the word at offset 104 gives R1 = 1 or 0, as in the flag path of
                // FUN_02098B08. A value of 0 skips to the increment at L_02098bc4.
                ctx.R1 = Loads.Word(ctx.R0 + 104U);
        
                ctx.R1 = ctx.R1 << 31 & 0xffffffff;
        
                ctx.R1 = ctx.R1 >> 31;
        
                uint uVar9 = ctx.R1 - 0x1u;
                ctx.Z = uVar9 == 0;
        
                if (!ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(34180010u, true);
                } else {
                    Cycles += CPUTiming.FetchCycles(34180000u, 2, true);
                    ctx.R1 = 0x1u;
                    Cycles += CPUTiming.JumpCycles(34180012u, true);
                    goto L_02098bac;
                }
                L_02098baa:
                Cycles += CPUTiming.FetchCycles(34180000u, 1, true);
                ctx.R1 = 0x0u;
                L_02098bac:
                Cycles += CPUTiming.FetchCycles(34180000u, 2, true);
                uint uVar10 = ctx.R1;
                uint uVar11 = 0x0u;
                uint uVar12 = uVar10 - uVar11;
                ctx.N = (int)uVar12 < 0;
                ctx.Z = uVar12 == 0;
                ctx.C = uVar10 >= uVar11;
                ctx.V = ((uVar10 ^ uVar11) & (uVar10 ^ uVar12)) >> 31 != 0;
        
                if (ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(34180036u, true);
                    goto L_02098bc4;
                }
                Cycles += CPUTiming.FetchCycles(34180000u, 3, true);
                // The callback is found through the object named by the record's first word, at
                // offset 20, and gets the record address in R0. A zero result skips to the
                // increment without touching R5.
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 20U);
                uint uStack_30 = ctx.R1;
                Cycles += CPUTiming.JumpCycles(uStack_30, (uStack_30 & 1) != 0);
        
                ctx.R14 = 34180023u;
                Recomp.LookupFunc(uStack_30)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34180022u)) return;
                L_02098bb6:
                Cycles += CPUTiming.FetchCycles(34180000u, 2, true);
                uint uStack_4c = ctx.R0;
                ctx.Z = uStack_4c == 0;
                if (ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(34180036u, true);
                    goto L_02098bc4;
                }
                Cycles += CPUTiming.FetchCycles(34180000u, 3, true) + CPUTiming.FetchCycles(34180032u, 1, true);
        
                // A nonzero callback result leads to a call of FUN_02098A94 on the same record,
                // with R0 rebuilt from the base pointer and R6.
                ctx.R0 = Loads.Word(ctx.R7 + 20U);
                uint uVar13 = ctx.R0;
                uint uVar14 = ctx.R6;
                uint uVar15 = uVar13 + uVar14;
                ctx.N = (int)uVar15 < 0;
                ctx.Z = uVar15 == 0;
                ctx.C = uVar15 < uVar13;
                ctx.V = ((uVar13 ^ uVar15) & (uVar14 ^ uVar15)) >> 31 != 0;
                ctx.R0 = uVar15;
        
                Cycles += CPUTiming.JumpCycles(34179732u, true);
                ctx.R14 = 34180035u;
                Recomp.PushActiveCall(34180034u);
                Funcs.FUN_02098A94(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34180034u)) return;
                L_02098bc2:
                Cycles += CPUTiming.FetchCycles(34180032u, 1, true);
        
                // The call's result becomes the new status in R5; a zero here ends the loop at the
                // next test.
                ctx.R5 = ctx.R0;
                L_02098bc4:
                Cycles += CPUTiming.FetchCycles(34180032u, 3, true);
        
                // R4 is incremented and the shift pair keeps only its low byte, so 255 would wrap
                // to 0. The test below stops the loop at 19 long before that.
                ctx.R0 = ctx.R4 + 0x1u & 0xffffffff;
        
                ctx.R0 = ctx.R0 << 24 & 0xffffffff;
        
                ctx.R4 = ctx.R0 >> 24;
                L_02098bca:
                Cycles += CPUTiming.FetchCycles(34180032u, 2, true);
        
                // The loop continues only while R4 is below 0x13 (19, unsigned compare) and R5 is
                // nonzero. If either fails, control goes to L_02098bd2.
                uint uVar16 = ctx.R4;
                uint uVar17 = 0x13u;
                ctx.C = uVar16 >= uVar17;
        
                if (ctx.C) {
                    Cycles += CPUTiming.JumpCycles(34180050u, true);
                } else {
                    Cycles += CPUTiming.FetchCycles(34180032u, 2, true);
        
                    uint uVar18 = ctx.R5;
                    ctx.Z = uVar18 == 0;
        
                    if (!ctx.Z) {
                        Cycles += CPUTiming.JumpCycles(34179984u, true);
                        goto L_02098b90;
                    }
                }
                L_02098bd2:
                Cycles += 1 + CPUTiming.FetchCycles(34180032u, 2, true);
        
                // Adding 0 moves the status in R5 into R0 as the return value.
                uint uVar19 = ctx.R5;
                uint uVar20 = 0x0u;
                uint uVar21 = uVar19 + uVar20;
                ctx.N = (int)uVar21 < 0;
                ctx.Z = uVar21 == 0;
                ctx.C = uVar21 < uVar19;
                ctx.V = ((uVar19 ^ uVar21) & (uVar20 ^ uVar21)) >> 31 != 0;
                ctx.R0 = uVar21;
        
                // The six saved words are popped with the LR into t, and SP gets its 24 bytes
                // back.
                uint uVar22 = ctx.R13;
                uint uVar23 = uVar22;
                ctx.R3 = Read32(uVar23);
                ctx.R4 = Read32(uVar23 + 4);
                ctx.R5 = Read32(uVar23 + 8);
                ctx.R6 = Read32(uVar23 + 12);
                ctx.R7 = Read32(uVar23 + 16);
                uint t = Read32(uVar23 + 20);
                Cycles -= CPUTiming.SequentialSaving(uVar23, 6, false);
                ctx.R13 = uVar22 + (6u*4u);
                Cycles += CPUTiming.JumpCycles(t, (t & 1) != 0);
                
                if ((t & ~1u) == armLR) { ctx.WriteCPSR(ctx.CPSR & ~0x20u | (t & 1u) << 5, 0x000000FF); return; }
                switch (t & ~1u) {
                    case 34179978u: goto L_02098b8a;
                    case 34179984u: goto L_02098b90;
                    case 34180010u: goto L_02098baa;
                    case 34180012u: goto L_02098bac;
                    case 34180022u: goto L_02098bb6;
                    case 34180036u: goto L_02098bc4;
                    case 34180042u: goto L_02098bca;
                    case 34180050u: goto L_02098bd2;
                }
                // Addresses 0x02098B7E up to 0x02098BDB count as inside this routine. An unknown
                // one raises JumpError, which reports 0x02098BD4 as the source.
                if ((t & ~1u) - 34179966u < (34180060u-34179966u)) throw Recomp.JumpError("FUN_02098B7C", 34180052u, t);
                uint t2 = ctx.R14;
                Recomp.IndirectJump(ctx, t);
                Recomp.TailJump(ctx, t2, armLR);
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (t & 1u) << 5, 0x000000FF);
                return;
            }
        }
    }
}
