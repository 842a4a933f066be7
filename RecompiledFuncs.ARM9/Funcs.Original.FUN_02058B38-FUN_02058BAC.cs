/*
 * Two routines for ARM9 Thumb code. FUN_02058B38 saves R1-R7 and LR, then branches on R0. If R0 is
 * nonzero, it takes the pointer in the word at 0x021959A8+0x18. It then calls FUN_02058BAC four
 * times to pack values derived from the entry R1 and R2 into four words, at offsets 0, 8, 0x18 and
 * 0x10 from the word that pointer holds at +4, and finally calls FUN_02058BC8 with R1 = 1. If R0
 * is zero, it only calls FUN_02058BC8 with R1 = 0. Both routines charge modeled cycles to
 * Scheduler.Cycles, keep their frames in emulated memory, and can be re-entered after a call
 * through Recomp's resume hooks.
 */
namespace RecompiledFuncs.ARM9;

using System;
using System.Numerics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes a flag in R0 and two base values, here called a (R1) and b (R2), and writes the
        /// four packed pairs (a+0x74, b+0x34), (2a+0x54, b+0x34), (a+0x74, 2b+0x14) and (2a+0x54,
        /// 2b+0x14).
        /// </summary>
        public static void FUN_02058B38(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02058B38);
            // The caller's return address with the Thumb bit cleared. Each POP compares its popped
            // target with it to tell a plain return from any other jump.
            uint returnTarget___seh0 = ctx.R14 & ~1u;
            
            // Each address tested here is the return point of one BL below with bit 0 cleared. A
            // resumed call therefore lands just after its call, with registers and the stack frame
            // already as they were.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02058B5Cu)) { goto L0; }
                if (Recomp.TakePendingResume(0x02058B72u)) { goto L1; }
                if (Recomp.TakePendingResume(0x02058B82u)) { goto L2; }
                if (Recomp.TakePendingResume(0x02058B8Eu)) { goto L3; }
                if (Recomp.TakePendingResume(0x02058B98u)) { goto L4; }
                if (Recomp.TakePendingResume(0x02058B9Au)) { goto L5; }
                if (Recomp.TakePendingResume(0x02058BA4u)) { goto L6; }
            }

            // Cycles for the entry block are charged before the event check, so events due at this
            // point run before the stack is touched.
            Scheduler.Cycles += 1 * CPUTiming.FetchCycles(0x02058B20, 4, true) + 1 * CPUTiming.FetchCycles(0x02058B40, 1, true);
            Recomp.NoteBlock(ctx, 0x02058B38);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02058B38); }

            // PUSH {r1-r7, lr} builds a 0x20-byte frame. The slots at SP and SP+4 start with the
            // entry R1 and R2 but are reused as locals below. On the nonzero path the final POP
            // therefore returns R1 = 2a+0x54 and R2 = a+0x74, not the entry values.
            ctx.R13 -= 0x20;
            Memory.Write32(ctx.R13, ctx.R1); Memory.Write32(ctx.R13 + 0x4, ctx.R2); Memory.Write32(ctx.R13 + 0x8, ctx.R3); Memory.Write32(ctx.R13 + 0xC, ctx.R4); Memory.Write32(ctx.R13 + 0x10, ctx.R5); Memory.Write32(ctx.R13 + 0x14, ctx.R6); Memory.Write32(ctx.R13 + 0x18, ctx.R7); Memory.Write32(ctx.R13 + 0x1C, ctx.R14);
            Scheduler.Cycles -= 1 * CPUTiming.SequentialSaving(ctx.R13, 8, true);
            // R5 and R6 carry a and b across the calls. FUN_02058BAC changes only R0-R4 and
            // restores R4, so these survive.
            ctx.R5 = ctx.R1; // MOV R5, R1

            ctx.R6 = ctx.R2; // MOV R6, R2

            { // CMP R0, #0
              // Only Z is consumed, by the BEQ below. N is not written by this compare.
              uint rs___cmpimm0 = ctx.R0;
              uint rs2___cmpimm0 = 0u;
              uint alu___cmpimm0 = rs___cmpimm0 - rs2___cmpimm0;
              ctx.Z = alu___cmpimm0 == 0;
              ctx.C = rs___cmpimm0 >= rs2___cmpimm0;
              ctx.V = ((int)(((rs___cmpimm0 ^ rs2___cmpimm0) & (rs___cmpimm0 ^ alu___cmpimm0))) < 0);
            }

            if (ctx.Z)
            { // BEQ #0x02058B9A
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02058B9A, true);
                goto L5;
            }

            // The extra word read charges the literal-pool load of 0x021959A8 from 0x02058BA8.
            Scheduler.Cycles += 1 * CPUTiming.FetchCycles(0x02058B40, 13, true); Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02058BA8); // FETCH

            { // LDR R0, =0x021959A8
              ctx.R0 = 0x021959A8u;
            }

            ctx.R7 = ctx.R6; // MOV R7, R6

            { // LDR R4, [R0, #0x18]
              // R4 keeps this pointer for all four calls, because FUN_02058BAC saves and restores
              // R4.
              uint addr___offset450 = ctx.R0 + 0x18;
              ctx.R4 = Loads.Word(addr___offset450);
            }

            ctx.R0 = ctx.R5; // MOV R0, R5

            { // STR R0, [SP, #0x4]
              // This first store is overwritten two steps later. The slot at SP+4 ends up holding
              // a+0x74.
              uint addr___store1 = ctx.R13 + 0x4;
              Memory.Write32(addr___store1, ctx.R0);
            }

            { // ADD R0, R0, #0x74
              uint rs___imm450 = ctx.R0;
              uint alu___imm450 = rs___imm450 + 0x74;
              ctx.R0 = alu___imm450;
            }

            { // STR R0, [SP, #0x4]
              uint addr___store2 = ctx.R13 + 0x4;
              Memory.Write32(addr___store2, ctx.R0);
            }

            { // ADD R7, R7, #0x34
              // R7 = b+0x34, the second value of the first two pairs.
              uint rs___imm451 = ctx.R7;
              uint alu___imm451 = rs___imm451 + 0x34;
              ctx.R7 = alu___imm451;
            }

            { // LDR R0, [R4, #0x4]
              // The first destination is the word stored at R4+4 itself, offset 0.
              uint addr___offset451 = ctx.R4 + 0x4;
              ctx.R0 = Loads.Word(addr___offset451);
            }

            { // LDR R1, [SP, #0x4]
              uint sp___ri71 = ctx.R13 + 0x4;
              ctx.R1 = Loads.Word(sp___ri71);
            }

            { // ADD R2, R7, #0
              uint rs___imm452 = ctx.R7;
              uint alu___imm452 = rs___imm452 + 0x0;
              ctx.N = ((int)(alu___imm452)) < 0;
              ctx.Z = alu___imm452 == 0;
              ctx.C = alu___imm452 < rs___imm452;
              ctx.V = ((int)(((rs___imm452 ^ alu___imm452) & (0x0 ^ alu___imm452))) < 0);
              ctx.R2 = alu___imm452;
            }

            // BL: R14 gets the return address with bit 0 set, marking a Thumb return. If an unwind
            // is in progress and cannot resume at this call's return point, the method returns at
            // once so the unwind reaches outer frames.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02058BACu, true); { ctx.R14 = /* BL */ 0x02058B5D;
            Recomp.PushActiveCall(0x02058B5Cu);
            Funcs.FUN_02058BAC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02058B5Cu)) { return; }
            }
            L0: ;

            // Execution resumes here after the first FUN_02058BAC call, or jumps here directly
            // when resuming at 0x02058B5C.
            Scheduler.Cycles += 1 * CPUTiming.FetchCycles(0x02058B40, 2, true) + 1 * CPUTiming.FetchCycles(0x02058B60, 9, true);

            { // LDR R0, [SP, #0x4]
              uint addr___offset453 = ctx.R13 + 0x4;
              ctx.R0 = Loads.Word(addr___offset453);
            }

            { // ADD R2, R7, #0
              uint rs___imm453 = ctx.R7;
              uint alu___imm453 = rs___imm453 + 0x0;
              ctx.R2 = alu___imm453;
            }

            { // ADD R0, R0, R5
              // R0 = (a+0x74) + a = 2a+0x74. After the SUB below it becomes 2a+0x54. For example,
              // with a = 0x10 the value goes 0x94, then 0x74, and this is what the slot at SP
              // holds.
              uint rs___add10 = ctx.R0;
              uint rs2___add10 = ctx.R5;
              uint alu___add10 = rs___add10 + rs2___add10;
              ctx.R0 = alu___add10;
            }

            { // STR R0, [SP]
              uint addr___ri72 = ctx.R13;
              Memory.Write32(addr___ri72, ctx.R0);
            }

            { // SUB R0, R0, #0x20
              uint rs___imm454 = ctx.R0;
              uint alu___imm454 = rs___imm454 - 0x20;
              ctx.R0 = alu___imm454;
            }

            { // STR R0, [SP]
              uint addr___ri73 = ctx.R13;
              Memory.Write32(addr___ri73, ctx.R0);
            }

            { // LDR R0, [R4, #0x4]
              uint addr___offset454 = ctx.R4 + 0x4;
              ctx.R0 = Loads.Word(addr___offset454);
            }

            { // LDR R1, [SP]
              uint sp___ri74 = ctx.R13;
              ctx.R1 = Loads.Word(sp___ri74);
            }

            { // ADD R0, R0, #8
              // The second destination is [R4+4]+8, given the pair (2a+0x54, b+0x34).
              uint rs___imm455 = ctx.R0;
              uint alu___imm455 = rs___imm455 + 0x8;
              ctx.N = ((int)(alu___imm455)) < 0;
              ctx.Z = alu___imm455 == 0;
              ctx.C = alu___imm455 < rs___imm455;
              ctx.V = ((int)(((rs___imm455 ^ alu___imm455) & (0x8 ^ alu___imm455))) < 0);
              ctx.R0 = alu___imm455;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(0x02058BACu, true); { ctx.R14 = /* BL */ 0x02058B73;
            Recomp.PushActiveCall(0x02058B72u);
            Funcs.FUN_02058BAC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02058B72u)) { return; }
            }
            L1: ;

            Scheduler.Cycles += 1 * CPUTiming.FetchCycles(0x02058B60, 7, true) + 1 * CPUTiming.FetchCycles(0x02058B80, 1, true);

            { // ADD R5, R7, R6
              // R5 = (b+0x34) + b, minus 0x20 below, giving 2b+0x14. For example, with b = 0x10 it
              // goes 0x54, then 0x34. Overwriting a in R5 is harmless, because both a-derived
              // values now live in the stack slots.
              uint rs___add11 = ctx.R7;
              uint rs2___add11 = ctx.R6;
              uint alu___add11 = rs___add11 + rs2___add11;
              ctx.R5 = alu___add11;
            }

            { // LDR R0, [R4, #0x4]
              uint addr___offset455 = ctx.R4 + 0x4;
              ctx.R0 = Loads.Word(addr___offset455);
            }

            { // SUB R5, R5, #0x20
              uint rs___imm456 = ctx.R5;
              uint alu___imm456 = rs___imm456 - 0x20;
              ctx.R5 = alu___imm456;
            }

            { // LDR R1, [SP, #0x4]
              // Reloads a+0x74 from SP+4, since R1 was consumed by the previous call.
              uint addr___offset456 = ctx.R13 + 0x4;
              ctx.R1 = Loads.Word(addr___offset456);
            }

            { // ADD R0, R0, #0x18
              // The third destination is [R4+4]+0x18, given the pair (a+0x74, 2b+0x14).
              uint rs___imm457 = ctx.R0;
              uint alu___imm457 = rs___imm457 + 0x18;
              ctx.R0 = alu___imm457;
            }

            { // ADD R2, R5, #0
              uint rs___imm458 = ctx.R5;
              uint alu___imm458 = rs___imm458 + 0x0;
              ctx.N = ((int)(alu___imm458)) < 0;
              ctx.Z = alu___imm458 == 0;
              ctx.C = alu___imm458 < rs___imm458;
              ctx.V = ((int)(((rs___imm458 ^ alu___imm458) & (0x0 ^ alu___imm458))) < 0);
              ctx.R2 = alu___imm458;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(0x02058BACu, true); { ctx.R14 = /* BL */ 0x02058B83;
            Recomp.PushActiveCall(0x02058B82u);
            Funcs.FUN_02058BAC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02058B82u)) { return; }
            }
            L2: ;

            Scheduler.Cycles += 1 * CPUTiming.FetchCycles(0x02058B80, 6, true);

            { // LDR R0, [R4, #0x4]
              // [R4+4] is reloaded before every call rather than kept in a register, so each
              // destination follows the current value of that field.
              uint addr___offset457 = ctx.R4 + 0x4;
              ctx.R0 = Loads.Word(addr___offset457);
            }

            { // LDR R1, [SP]
              uint sp___ri75 = ctx.R13;
              ctx.R1 = Loads.Word(sp___ri75);
            }

            { // ADD R0, R0, #0x10
              // The fourth destination is [R4+4]+0x10, given the pair (2a+0x54, 2b+0x14).
              uint rs___imm459 = ctx.R0;
              uint alu___imm459 = rs___imm459 + 0x10;
              ctx.R0 = alu___imm459;
            }

            { // ADD R2, R5, #0
              uint rs___imm460 = ctx.R5;
              uint alu___imm460 = rs___imm460 + 0x0;
              ctx.N = ((int)(alu___imm460)) < 0;
              ctx.Z = alu___imm460 == 0;
              ctx.C = alu___imm460 < rs___imm460;
              ctx.V = ((int)(((rs___imm460 ^ alu___imm460) & (0x0 ^ alu___imm460))) < 0);
              ctx.R2 = alu___imm460;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(0x02058BACu, true); { ctx.R14 = /* BL */ 0x02058B8F;
            Recomp.PushActiveCall(0x02058B8Eu);
            Funcs.FUN_02058BAC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02058B8Eu)) { return; }
            }
            L3: ;

            Scheduler.Cycles += 1 * CPUTiming.FetchCycles(0x02058B80, 5, true); Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02058BA8); // FETCH

            { // LDR R0, =0x021959A8
              // The pointer is read again from 0x021959A8+0x18 instead of being taken from R4. R1
              // = 1 is the argument that distinguishes this path from the zero path.
              ctx.R0 = 0x021959A8u;
            }

            { // MOV R1, #0x1
              uint alu___imm461 = 0x1u;
              ctx.N = ((int)(alu___imm461)) < 0;
              ctx.Z = alu___imm461 == 0;
              ctx.R1 = alu___imm461;
            }

            { // LDR R0, [R0, #0x18]
              uint addr___offset458 = ctx.R0 + 0x18;
              ctx.R0 = Loads.Word(addr___offset458);
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(0x02058BC8u, true); { ctx.R14 = /* BL */ 0x02058B99;
            Recomp.PushActiveCall(0x02058B98u);
            Funcs.FUN_02058BC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02058B98u)) { return; }
            }
            L4: ;

            // The extra 1 covers the internal cycle of the POP's load.
            Scheduler.Cycles += 1 + 1 * CPUTiming.FetchCycles(0x02058B80, 1, true);

            // First epilogue, used by the nonzero path: POP {r1-r7, pc}. It restores R3-R7 and
            // returns the scratch values in the R1 and R2 slots.
            uint addr___epi0 = ctx.R13;
            { // POP {r1-r7, r15}
              ctx.R1 = Memory.Read32(addr___epi0);
              ctx.R2 = Memory.Read32(addr___epi0 + 4);
              ctx.R3 = Memory.Read32(addr___epi0 + 8);
              ctx.R4 = Memory.Read32(addr___epi0 + 12);
              ctx.R5 = Memory.Read32(addr___epi0 + 16);
              ctx.R6 = Memory.Read32(addr___epi0 + 20);
              ctx.R7 = Memory.Read32(addr___epi0 + 24);
              uint target___pop = Memory.Read32(addr___epi0 + 28);
              Scheduler.Cycles -= CPUTiming.SequentialSaving(addr___epi0, 8, false);
              ctx.R13 += 0x20;
              // A popped target that differs from the entry LR is routed by value. 0x02058B9A
              // re-enters the zero path. Anything else in 0x02058B3A..0x02058BAB throws, with the
              // unsigned subtraction also catching targets below the start. Any other target
              // continues as an indirect tail jump. The CPSR T bit is set from bit 0 of the popped
              // target.
              Scheduler.Cycles += CPUTiming.JumpCycles(target___pop, (target___pop & 1) != 0); if ((target___pop & ~1u) != returnTarget___seh0) { if ((target___pop & ~1u) == 0x02058B9A) { goto L5; } if ((target___pop & ~1u) - 0x02058B3Au < 0x72) { throw Recomp.JumpError("FUN_02058B38", 0x02058B98, target___pop); } uint ____tail_retAddr = ctx.R14; Recomp.IndirectJump(ctx, target___pop); Recomp.TailJump(ctx, ____tail_retAddr, returnTarget___seh0); } ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target___pop & 1) << 5), 0xFF); return;
            }
            // Reached from the BEQ when R0 is zero, and from either epilogue when the popped
            // target is 0x02058B9A.
            L5: ;

            Scheduler.Cycles += 1 * CPUTiming.FetchCycles(0x02058B80, 3, true) + 1 * CPUTiming.FetchCycles(0x02058BA0, 2, true);

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02058BA8); // FETCH

            { // LDR R0, =0x021959A8
              // Same literal and field as the nonzero path. Only R1 differs.
              ctx.R0 = 0x021959A8u;
            }

            { // MOV R1, #0x0
              // MOV with an immediate sets N and Z in Thumb, so Z becomes 1 here. Flags are not
              // read again before the return.
              uint alu___imm462 = 0x0u;
              ctx.N = ((int)(alu___imm462)) < 0;
              ctx.Z = alu___imm462 == 0;
              ctx.R1 = alu___imm462;
            }

            { // LDR R0, [R0, #0x18]
              uint addr___offset459 = ctx.R0 + 0x18;
              ctx.R0 = Loads.Word(addr___offset459);
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(0x02058BC8u, true); { ctx.R14 = /* BL */ 0x02058BA5;
            Recomp.PushActiveCall(0x02058BA4u);
            Funcs.FUN_02058BC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02058BA4u)) { return; }
            }
            L6: ;

            Scheduler.Cycles += 1 + 1 * CPUTiming.FetchCycles(0x02058BA0, 1, true);

            // Second epilogue, for the zero path. Here the SP and SP+4 slots were never rewritten,
            // so R1 and R2 return with their entry values. The target routing matches the first
            // epilogue apart from the error address passed to JumpError.
            uint addr___epi1 = ctx.R13;
            { // POP {r1-r7, r15}
              ctx.R1 = Memory.Read32(addr___epi1);
              ctx.R2 = Memory.Read32(addr___epi1 + 4);
              ctx.R3 = Memory.Read32(addr___epi1 + 8);
              ctx.R4 = Memory.Read32(addr___epi1 + 12);
              ctx.R5 = Memory.Read32(addr___epi1 + 16);
              ctx.R6 = Memory.Read32(addr___epi1 + 20);
              ctx.R7 = Memory.Read32(addr___epi1 + 24);
              uint target___pop___2 = Memory.Read32(addr___epi1 + 28);
              Scheduler.Cycles -= CPUTiming.SequentialSaving(addr___epi1, 8, false);
              ctx.R13 += 0x20;
              Scheduler.Cycles += CPUTiming.JumpCycles(target___pop___2, (target___pop___2 & 1) != 0); if ((target___pop___2 & ~1u) != returnTarget___seh0) { if ((target___pop___2 & ~1u) == 0x02058B9A) { goto L5; } if ((target___pop___2 & ~1u) - 0x02058B3Au < 0x72) { throw Recomp.JumpError("FUN_02058B38", 0x02058BA4, target___pop___2); } uint ____tail_retAddr = ctx.R14; Recomp.IndirectJump(ctx, target___pop___2); Recomp.TailJump(ctx, ____tail_retAddr, returnTarget___seh0); } ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target___pop___2 & 1) << 5), 0xFF); return;
            }
        }
        /// <summary>
        /// Read-modify-writes the word at R0. It keeps bits 8-15 and 25-31, puts the low 8 bits of
        /// R2 into bits 0-7, and puts the low 9 bits of R1 into bits 16-24. Higher bits of R1 and
        /// R2 are dropped, so out-of-range inputs wrap instead of spilling into other fields.
        /// </summary>
        public static void FUN_02058BAC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02058BAC);
            uint returnTarget___seh1 = ctx.R14 & ~1u;
            
            
            Scheduler.Cycles += 1 + 1 * CPUTiming.FetchCycles(0x02058BA0, 10, true) + 1 * CPUTiming.FetchCycles(0x02058BC0, 2, true);
            Recomp.NoteBlock(ctx, 0x02058BAC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02058BAC); }

            // PUSH {r4, lr}: R4 is restored on exit, which is what lets the caller keep its
            // pointer in R4.
            ctx.R13 -= 0x8;
            Memory.Write32(ctx.R13, ctx.R4); Memory.Write32(ctx.R13 + 0x4, ctx.R14);
            Scheduler.Cycles -= 1 * CPUTiming.SequentialSaving(ctx.R13, 2, true);

            { // LDR R4, [R0]
              uint rs___ptr5 = ctx.R0;
              ctx.R4 = Loads.Word(rs___ptr5);
            }

            // The literal 0xFE00FF00 has zeros exactly in bits 0-7 and 16-24, the two fields
            // replaced below.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02058BC4u); { // LDR R3, =0xFE00FF00
              ctx.R3 = 0xFE00FF00u;
            }

            { // LSL R2, R2, #24
              // LSL #24 followed by LSR #24 keeps only the low byte of R2. For example, 0x1A4
              // becomes 0xA4.
              uint rs___imm463 = ctx.R2;
              uint alu___imm463 = rs___imm463 << 24;
              ctx.R2 = alu___imm463;
            }

            { // LSL R1, R1, #23
              // LSL #23 followed by LSR #7 keeps the low 9 bits of R1 and places them at bits
              // 16-24. For example, 0x12C becomes 0x012C0000 and 0x22C becomes 0x002C0000.
              uint rs___imm464 = ctx.R1;
              uint alu___imm464 = 0;
              alu___imm464 = rs___imm464 << 23;
              ctx.R1 = alu___imm464;
            }

            { // AND R3, R3, R4
              uint rs___and5 = ctx.R3;
              uint rs2___and5 = ctx.R4;
              uint alu___and5 = rs___and5 & rs2___and5;
              ctx.R3 = alu___and5;
            }

            { // LSR R2, R2, #24
              uint rs___imm465 = ctx.R2;
              uint alu___imm465 = rs___imm465 >> 24;
              ctx.R2 = alu___imm465;
            }

            { // LSR R1, R1, #7
              uint rs___imm466 = ctx.R1;
              uint alu___imm466 = 0;
              // C is the last bit shifted out, bit 6 of the shifted value. It is left in ctx for
              // whatever reads flags next.
              ctx.C = (rs___imm466 >> (7 - 1) & 1) != 0;
              alu___imm466 = rs___imm466 >> 7;
              ctx.R1 = alu___imm466;
            }

            { // ORR R2, R2, R3
              uint rs___or5 = ctx.R2;
              uint rs2___or5 = ctx.R3;
              uint alu___or5 = rs___or5 | rs2___or5;
              ctx.R2 = alu___or5;
            }

            { // ORR R1, R1, R2
              // The ORR sets N and Z from the final word. C keeps the value from the LSR, and V is
              // unchanged.
              uint rs___or6 = ctx.R1;
              uint rs2___or6 = ctx.R2;
              uint alu___or6 = rs___or6 | rs2___or6;
              ctx.N = ((int)(alu___or6)) < 0;
              ctx.Z = alu___or6 == 0;
              ctx.R1 = alu___or6;
            }

            { // STR R1, [R0]
              uint addr___ri76 = ctx.R0;
              // Worked example: old word 0xFFFFFFFF, R1 = 0x12C, R2 = 0x1A4. This gives 0xFE00FF00
              // | 0x012C0000 | 0xA4 = 0xFF2CFFA4.
              Memory.Write32(addr___ri76, ctx.R1);
            }

            { // POP {r4, r15}
              // POP {r4, pc}: a target other than the entry LR that lands in
              // 0x02058BAE..0x02058BC7 throws JumpError. Any other such target continues as an
              // indirect tail jump.
              uint addr___epi2 = ctx.R13;
              ctx.R4 = Memory.Read32(addr___epi2);
              uint target___pop___3 = Memory.Read32(addr___epi2 + 4);
              Scheduler.Cycles -= CPUTiming.SequentialSaving(addr___epi2, 2, false);
              ctx.R13 += 0x8;
              Scheduler.Cycles += CPUTiming.JumpCycles(target___pop___3, (target___pop___3 & 1) != 0); if ((target___pop___3 & ~1u) != returnTarget___seh1) { if ((target___pop___3 & ~1u) - 0x02058BAEu < 0x1A) { throw Recomp.JumpError("FUN_02058BAC", 0x02058BC2, target___pop___3); } uint ____tail_retAddr = ctx.R14; Recomp.IndirectJump(ctx, target___pop___3); Recomp.TailJump(ctx, ____tail_retAddr, returnTarget___seh1); } ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF); return;
            }
        }
    }
}
