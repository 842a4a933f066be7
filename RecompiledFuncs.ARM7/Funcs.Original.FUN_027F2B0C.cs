using System;
using System.Runtime.CompilerServices;
using NTRModern.ARM7;
using LibRecomp;
using LibRecomp.ARM7;

namespace RecompiledFuncs.ARM7 {
    public static partial class Funcs {
        public static partial class Original {
public static void FUN_027F2B0C(RecompContext ctx) {
Recomp.NoteEntry(0x027F2B0C);
// push {r3-r9, r14}
uint _resumeBase = (uint)(ctx.R14 & ~1u);
// When resuming after an unwind, jump straight to the instruction after the call that was
// interrupted. Registers and stack are already in their saved state.
if (Recomp.HasPendingResume) {
if (Recomp.TakePendingResume(0x027F2B2C)) goto _resume_0;
if (Recomp.TakePendingResume(0x027F2B38)) goto _resume_1;
if (Recomp.TakePendingResume(0x027F2B64)) goto _resume_2;
if (Recomp.TakePendingResume(0x027F2B6C)) goto _resume_3;
if (Recomp.TakePendingResume(0x027F2B70)) goto _resume_4;
if (Recomp.TakePendingResume(0x027F2B8C)) goto _resume_5;
}
Scheduler.Cycles += 50;
Recomp.NoteBlock(ctx, 0x027F2B0C);
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027F2B0C);
uint _baseEA = ctx.R13;
uint _list = _baseEA - 32;
Memory.Write32(_list, (uint)ctx.R3); Memory.Write32(_list + 4, (uint)ctx.R4); Memory.Write32(_list + 8, (uint)ctx.R5); Memory.Write32(_list + 12, (uint)ctx.R6); Memory.Write32(_list + 16, (uint)ctx.R7); Memory.Write32(_list + 20, (uint)ctx.R8); Memory.Write32(_list + 24, (uint)ctx.R9); Memory.Write32(_list + 28, (uint)ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_list, 8);
ctx.R13 = _baseEA - 32;
// ldr r2, [PTR_DAT_027f2b98]
ctx.R2 = Loads.Word(0x027F2B98);
// mov r1, #1  ; #0x1
ctx.R1 = (uint)(0x1);
// ldr r2, [r2]
ctx.R2 = Loads.Word(ctx.R2);
// mov r9, r0
ctx.R9 = (uint)ctx.R0;
// add r6, r2, #0x344  ; r6 = r2 + 836
ctx.R6 = (uint)((long)ctx.R2 + (0x344));
// mov r8, #0
ctx.R8 = (uint)(0);
// bl FUN_027eb86c
Scheduler.Cycles += 22;
// The first helper call keeps the incoming R0 (the output base) and passes R1 = 1, so value 1 goes
// to offset 0.
ctx.R14 = 0x027F2B2C; Recomp.PushActiveCall(0x027F2B2C); Funcs.FUN_027EB86C(ctx); Recomp.PopActiveCall();
// Keep unwinding to the caller unless this call site is the resume target.
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F2B2C)) return;
_resume_0:
Scheduler.Cycles += 14;
// ldr r4, [PTR_DAT_027f2b9c]
ctx.R4 = Loads.Word(0x027F2B9C);
// add r7, r8, #2
ctx.R7 = (uint)((long)ctx.R8 + (2));
// mov r5, #1  ; #0x1
ctx.R5 = (uint)(0x1);
_resume_1:
Scheduler.Cycles += 16;
Recomp.NoteBlock(ctx, 0x027F2B38);
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027F2B38);
// ldrh r0, [r6, #0x62]
ctx.R0 = Loads.Halfword(ctx.R6 + 98);
// tst r0, r5, lsl r8
{ uint _op2 = Shifter.LSL(ctx.R5, ctx.R8 & 0xff); uint _tr = (uint)ctx.R0 & _op2; ctx.Z = _tr == 0; ctx.C = Shifter.LSLCarry(ctx.R5, ctx.R8 & 0xff, ctx.C); }
// A slot whose bit is clear in the halfword at +0x62 is skipped without advancing R7, so entries
// stay packed.
if (ctx.Z) {
Scheduler.Cycles += 22;
goto _resume_4;
}
// ldrh r0, [r6, #0x60]
Scheduler.Cycles += 30;
ctx.R0 = Loads.Halfword(ctx.R6 + 96);
// tst r0, r5, lsl r8
{ uint _op2 = Shifter.LSL(ctx.R5, ctx.R8 & 0xff); uint _tr = (uint)ctx.R0 & _op2; ctx.N = (_tr & 0x80000000) != 0; ctx.Z = _tr == 0; ctx.C = Shifter.LSLCarry(ctx.R5, ctx.R8 & 0xff, ctx.C); }
// lsl r0, r8, #1
ctx.R0 = (uint)(ctx.R8 << (int)(1 & 0x1F));
// ldrh r1, [r4, r0]
ctx.R1 = Loads.Halfword((uint)((long)ctx.R4 + (int)ctx.R0));
// add r0, r9, r7
ctx.R0 = (uint)((long)ctx.R9 + (int)ctx.R7);
// A set bit in the halfword at +0x60 adds the 0x80 flag to the table value.
if (ctx.Z) {
Scheduler.Cycles += 22;
} else {
// orr r1, r1, #0x80
Scheduler.Cycles += 8;
ctx.R1 = (uint)(ctx.R1 | (128));
Scheduler.Cycles += 22;
}
_resume_2:
// and r1, r1, #0xff
Scheduler.Cycles += 8;
// The helper gets only the low byte. The 0x80 flag survives this mask.
ctx.R1 = (uint)(ctx.R1 & (0xff));
// bl FUN_027eb86c
Scheduler.Cycles += 22;
ctx.R14 = 0x027F2B6C; Recomp.PushActiveCall(0x027F2B6C); Funcs.FUN_027EB86C(ctx); Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F2B6C)) return;
_resume_3:
// add r7, r7, #1
Scheduler.Cycles += 4;
ctx.R7 = (uint)((long)ctx.R7 + (1));
_resume_4:
// add r8, r8, #1
Scheduler.Cycles += 12;
ctx.R8 = (uint)((long)ctx.R8 + (1));
// cmp r8, #0x10
{ uint _cmp = ctx.R8 - 16u;
ctx.N = (_cmp & 0x80000000) != 0; ctx.Z = _cmp == 0; ctx.C = ctx.R8 >= 16u; ctx.V = (((ctx.R8 ^ 16u) & (ctx.R8 ^ _cmp)) & 0x80000000) != 0; }
// R8 runs 0..15, so exactly 16 slots are checked.
if (!ctx.C) {
Scheduler.Cycles += 22;
goto _resume_1;
}
// sub r1, r7, #2
Scheduler.Cycles += 16;
// R7 started at 2, so R7 - 2 is the number of entries written (0..16). It goes to offset 1.
ctx.R1 = (uint)((long)ctx.R7 - (2));
// add r0, r9, #1
ctx.R0 = (uint)((long)ctx.R9 + (1));
// and r1, r1, #0xff
ctx.R1 = (uint)(ctx.R1 & (0xff));
// bl FUN_027eb86c
Scheduler.Cycles += 22;
ctx.R14 = 0x027F2B8C; Recomp.PushActiveCall(0x027F2B8C); Funcs.FUN_027EB86C(ctx); Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F2B8C)) return;
_resume_5:
// mov r0, r7
Scheduler.Cycles += 14;
// Returns the offset just past the last entry. For example, 3 enabled slots fill offsets 2..4 and
// return 5.
ctx.R0 = (uint)ctx.R7;
// pop {r3-r9, r14}
{ uint _popList = (uint)ctx.R13;
uint _tmp = _popList; ctx.R3 = Memory.Read32(_tmp); ctx.R4 = Memory.Read32(_tmp + 4); ctx.R5 = Memory.Read32(_tmp + 8); ctx.R6 = Memory.Read32(_tmp + 12); ctx.R7 = Memory.Read32(_tmp + 16); ctx.R8 = Memory.Read32(_tmp + 20); ctx.R9 = Memory.Read32(_tmp + 24); ctx.R14 = Memory.Read32(_tmp + 28);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmp, 8);
ctx.R13 = _popList + 32; // SP += 32
}
// bx r14
{ uint _tgt = (uint)ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(_tgt, (_tgt & 1) != 0);
if (((uint)_tgt & ~1u) != _resumeBase) {
switch ((uint)_tgt & ~1u) { case (0x027F2B38): goto _resume_1;
case (0x027F2B64): goto _resume_2;
case (0x027F2B70): goto _resume_4;
}
// Any other return target inside this routine's body is rejected.
if (((uint)_tgt & ~1u) - 0x027F2B0E < 0x8A) throw Recomp.JumpError("FUN_027F2B0C", 0x027F2B94, (uint)_tgt);
{ uint _RSHIFT_link = (uint)ctx.R14; Recomp.IndirectJump(ctx, (uint)_tgt); Recomp.TailJump(ctx, _RSHIFT_link, _resumeBase); }}
// On a normal return, the Thumb bit (CPSR bit 5) follows bit 0 of R14.
ctx.WriteCPSR(ctx.CPSR & ~(uint)0x00000020 | (uint)((ctx.R14 & 1) << 5), 0xff); }

            }
        }
    }
}
