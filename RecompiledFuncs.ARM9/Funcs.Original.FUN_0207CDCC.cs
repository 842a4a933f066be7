/*
 * Emulates a Thumb routine over the shared RecompContext registers, emulated memory and the cycle
 * scheduler. It calls FUN_02078AD8 and then FUN_0206BF14, whose result is the base of a table of
 * 48-byte entries. Then, for each index 0 to 5, it fills a 12-byte record and one 48-byte entry
 * from per-index halfword ids and the lookups FUN_0203C8C0, FUN_02075CCC and FUN_02076374. It
 * finishes with FUN_0206A638 and two stores. Every call site is also a resume label, so an
 * unwinding callee can make this function return early and later be re-entered at that label.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9
{
public static partial class Funcs
{
public static partial class Original
{
public static void FUN_0207CDCC(LibRecomp.RecompContext ctx)
{
Recomp.NoteEntry(0x207CDCC);
// Bit 0 is cleared so the popped return address, also masked, can be compared with it before
// returning.
uint saved_r14 = ctx.R14 & ~1u;
// On re-entry after an unwind, control jumps straight to the label that follows the call being
// resumed, skipping the prologue and everything before it.
if(Recomp.HasPendingResume) {
if(Recomp.TakePendingResume(0x207cdda)) goto L_207cdda;
if(Recomp.TakePendingResume(0x207cdf6)) goto L_207cdf6;
if(Recomp.TakePendingResume(0x207ce06)) goto L_207ce06;
if(Recomp.TakePendingResume(0x207ce2e)) goto L_207ce2e;
if(Recomp.TakePendingResume(0x207ce4c)) goto L_207ce4c;
if(Recomp.TakePendingResume(0x207ce5a)) goto L_207ce5a;
if(Recomp.TakePendingResume(0x207ce74)) goto L_207ce74;
if(Recomp.TakePendingResume(0x207ce7a)) goto L_207ce7a;
if(Recomp.TakePendingResume(0x207ce80)) goto L_207ce80;
if(Recomp.TakePendingResume(0x207ceae)) goto L_207ceae;
if(Recomp.TakePendingResume(0x207cecc)) goto L_207cecc;
if(Recomp.TakePendingResume(0x207ced2)) goto L_207ced2;
if(Recomp.TakePendingResume(0x207cee0)) goto L_207cee0;
if(Recomp.TakePendingResume(0x207cee4)) goto L_207cee4;
if(Recomp.TakePendingResume(0x207cee6)) goto L_207cee6;
if(Recomp.TakePendingResume(0x207cf00)) goto L_207cf00;
if(Recomp.TakePendingResume(0x207cf0e)) goto L_207cf0e;
if(Recomp.TakePendingResume(0x207cf16)) goto L_207cf16;
if(Recomp.TakePendingResume(0x207cf2a)) goto L_207cf2a;
}
// Cycle costs are added as instruction fetches and loads are charged, and subtracted for
// multi-word stores.
Scheduler.Cycles += CPUTiming.FetchCycles(0x207CDC0, 7, true);

// pBlock: 207CDCC
Recomp.NoteBlock(ctx, 0x207CDCC);
// Pending scheduler events run only at block starts, once Cycles reaches NextEvent.
if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x207CDCC); }
{ uint ctx_R13 = ctx.R13; uint _ea = ctx_R13 - 24; Memory.Write32(_ea, ctx.R3); Memory.Write32(_ea + 4, ctx.R4); Memory.Write32(_ea + 8, ctx.R5); Memory.Write32(_ea + 12, ctx.R6); Memory.Write32(_ea + 16, ctx.R7); Memory.Write32(_ea + 20, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 6, true); ctx.R13 = ctx_R13 - 24; }

// The frame is 24 bytes for r3-r7 and lr, plus 40 bytes of locals. sp+4 holds the 48-byte table
// base. Bytes sp+8 and sp+9 are counters. sp+0 and sp+12 hold pointers, sp+16 and sp+20 are
// addresses handed to callees and read back, and the buffer at sp+24 is filled by FUN_0203C8C0.
ctx.R13 = ctx.R13 - 40;

ctx.R0 = (uint)0; // r0 = 0
// r4 starts at 0 and is the outer index for the six passes.
ctx.R1 = (uint)0; { uint cmp0 = (uint)0; ctx.N = ((int)cmp0 < 0); ctx.Z = cmp0 == 0; ctx.R4 = cmp0; } // r4 = 0

Scheduler.Cycles += CPUTiming.JumpCycles(0x2078AD8, true);

// Each call sets R14 to the following label with bit 0 set for Thumb. While unwinding, the
// function returns at once unless TryResumeAt accepts that label.
ctx.R14 = 0x207cddb;
Recomp.PushActiveCall(0x207cdda);
FUN_02078AD8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207cdda)) return;

L_207cdda:
Scheduler.Cycles += CPUTiming.FetchCycles(0x207CDC0, 3, true) + CPUTiming.FetchCycles(0x207CDE0, 11, true);

Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207CF38);
ctx.R0 = 0x21A4870; // r0 = 0x21A4870

Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207CF3C);
ctx.R5 = 0x21A47F0; // r5 = 0x21A47F0

ctx.R2 = (uint)46; // r2 = 46

// r5 keeps this base until the outer loop reuses r5 for record pointers.
Memory.Write32(ctx.R5 + 0x78, ctx.R2);

Memory.Write32(ctx.R0, ctx.R4);

ctx.R0 = (uint)3; // r0 = 3

Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207CF40);
ctx.R6 = 0x219E200; // r6 = 0x219E200

Memory.Write32(ctx.R5 + 0x6c, ctx.R0);

ctx.R0 = Loads.Word(ctx.R6);

ctx.R1 = (uint)1; // r1 = 1

// add (Imm) : Rd = r0, A = r0, B = #0x90
ctx.R0 = ctx.R0 + 0x90;

{ uint vs = ctx.R2; uint vd = 0xf7; uint vr = vs + vd; ctx.N = ((int)vr < 0); ctx.Z = (vr==0); ctx.C = (vr<vs); ctx.V = ((int)((vs^vr) & (vd^vr)) < 0); ctx.R2 = vr; }

// At this call r0 is the loaded word plus 0x90, r1 is 1, and r2 is 46 + 0xF7 = 293.
Scheduler.Cycles += CPUTiming.JumpCycles(0x206BF14, true);

ctx.R14 = 0x207cdf7;
Recomp.PushActiveCall(0x207cdf6);
FUN_0206BF14(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207cdf6)) return;

L_207cdf6:
Scheduler.Cycles += CPUTiming.FetchCycles(0x207CDE0, 5, true) + CPUTiming.FetchCycles(0x207CE00, 3, true);

// The result is kept at sp+4 as the base of the 48-byte entries written later.
Memory.Write32(ctx.R13 + 4, ctx.R0);

// This reads back the count stored at +0x6c, which is 3 unless the call changed it, giving an
// entry offset of 3 * 48 = 144.
ctx.R3 = Loads.Word(ctx.R5 + 0x6c);

ctx.R2 = (uint)(0x30); // r2 = 48

ctx.R0 = Loads.Word(ctx.R6);

uint vmul3966 = ctx.R3 * ctx.R2;
ctx.R2 = vmul3966;

ctx.R1 = (uint)10; // r1 = 10

// add (Reg) : Rd = r0, A = r0, B = r2
ctx.R0 = ctx.R0 + ctx.R2;

Memory.Write32(ctx.R0 + 0x14, ctx.R1);

// The outer loop body starts here. For r4 = 2, the 12-byte record is at 0x21A4930 + 24 =
// 0x21A4948.
L_207ce06:
Scheduler.Cycles += CPUTiming.FetchCycles(0x207CE00, 13, true) + CPUTiming.FetchCycles(0x207CE20, 2, true);

// pBlock: 207CE06
Recomp.NoteBlock(ctx, 0x207CE06);
if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x207CE06); }

ctx.R0 = (uint)12; // r0 = 12
ctx.R1 = ctx.R4;
{ uint vmul = ctx.R0 * ctx.R1; ctx.R1 = vmul; }

Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207CF44);
ctx.R0 = 0x21A4930; // r0 = 0x21A4930

ctx.R6 = (uint)0; // r6 = 0

// add (Reg) : Rd = r5, A = r0, B = r1
ctx.R5 = ctx.R0 + ctx.R1;

// The record is reset to {0, -1, 0} before any lookup fills it.
Memory.Write32(ctx.R0 + ctx.R1, ctx.R6);

ctx.R0 = ctx.R6 - 1; // r0 = -1

Memory.Write32(ctx.R5 + 4, ctx.R0);

Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207CF48);
ctx.R0 = 0x219F816; // r0 = 0x219F816

// lsl : Rd = r1, A = r4, B = #1
ctx.R1 = ctx.R4 << 1;

// This is one halfword id per index, so index 2 reads offset 4.
ctx.R7 = Loads.Halfword(ctx.R0 + ctx.R1);

Memory.Write32(ctx.R5 + 8, ctx.R6);

// A zero id skips every lookup and only sets +0x10 of the 48-byte entry to 1.
ctx.Z = ctx.R7 == 0;
if(ctx.Z) {
    Scheduler.Cycles += CPUTiming.JumpCycles(0x207cf00, true);
    goto L_207cf00;
}

Scheduler.Cycles += CPUTiming.FetchCycles(0x207CE20, 5, true);

// add (Imm) : Rd = r0, A = r13, B = #0x18
ctx.R0 = ctx.R13 + 24;

{ uint vs = ctx.R7; uint vd = 0; uint vr = vs + vd; ctx.N = ((int)vr < 0); ctx.Z = (vr==0); ctx.C = (vr<vs); ctx.V = ((int)((vs^vr) & (vd^vr)) < 0); ctx.R1 = vr; }

// The id is stored in the record's first word, and FUN_0203C8C0 receives the sp+24 buffer in r0
// and the id in r1.
Memory.Write32(ctx.R5, ctx.R7);

Scheduler.Cycles += CPUTiming.JumpCycles(0x203C8C0, true);

ctx.R14 = 0x207ce2f;
Recomp.PushActiveCall(0x207ce2e);
FUN_0203C8C0(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207ce2e)) return;

L_207ce2e:
Scheduler.Cycles += CPUTiming.FetchCycles(0x207CE20, 4, true);

// add (Imm) : Rd = r0, A = r13, B = #8
ctx.R0 = ctx.R13 + 8;

// sp+8 + 18 is sp+26, the byte at offset 2 of the buffer just filled.
ctx.R0 = Memory.Read8(ctx.R0 + 18);

{ uint vs = ctx.R0; uint vd = 9; uint vr = vs - vd; ctx.Z = (vr==0); ctx.C = (vs>=vd); }
// This is an unsigned higher-than test, so values 10 to 255 go straight to the slot loop.
if(ctx.C && !ctx.Z) {
    Scheduler.Cycles += CPUTiming.JumpCycles(0x207ce7a, true);
    goto L_207ce7a;
}

Scheduler.Cycles += CPUTiming.FetchCycles(0x207CE20, 5, true) + CPUTiming.FetchCycles(0x207CE40, 1, true);

// For values 0 to 9, a byte read from code memory at 0x207CE42 plus the value gives the branch
// offset from 0x207CE44.
ctx.R0 = ctx.R0 + 0x207CE3C;

ctx.R0 = Memory.Read8(ctx.R0 + 6);

// These shifts sign-extend the low halfword, so a byte value passes through as is.
ctx.R0 = ctx.R0 << 16;
ctx.R0 = (uint)((int)ctx.R0 >> 16);

{
uint target = 0x207CE44 + ctx.R0;
Scheduler.Cycles += CPUTiming.JumpCycles(target, true);
switch(target & ~1u) {
    case 0x207ce4c: goto L_207ce4c;
    case 0x207ce7a: goto L_207ce7a;
}
// Any target other than the two labels throws.
throw Recomp.SwitchError("FUN_0207CDCC", 0x207CE40, target);
}

L_207ce4c:
Scheduler.Cycles += CPUTiming.FetchCycles(0x207CE40, 7, true);

// add (Imm) : Rd = r1, A = r13, B = #8
ctx.R1 = ctx.R13 + 8;

// FUN_02075CCC gets the id in r0, sp+9 in r1, and the addresses sp+20 and sp+16 in r2 and r3.
ctx.R0 = ctx.R7;

{ uint vs = ctx.R1; uint vd = 1; uint vr = vs + vd; ctx.N = ((int)vr < 0); ctx.Z = (vr==0); ctx.C = (vr<vs); ctx.V = ((int)((vs^vr) & (vd^vr)) < 0); ctx.R1 = vr; }

// add (Imm) : Rd = r2, A = r13, B = #0x14
ctx.R2 = ctx.R13 + 20;

// add (Imm) : Rd = r3, A = r13, B = #0x10
ctx.R3 = ctx.R13 + 16;

Scheduler.Cycles += CPUTiming.JumpCycles(0x2075CCC, true);

ctx.R14 = 0x207ce5b;
Recomp.PushActiveCall(0x207ce5a);
FUN_02075CCC(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207ce5a)) return;

L_207ce5a:
Scheduler.Cycles += CPUTiming.FetchCycles(0x207CE40, 2, true);

// A nonzero result copies the word at sp+16 into record +4 and the word at sp+20 plus 20 into
// record +8.
ctx.Z = ctx.R0 == 0;
if(ctx.Z) {
    Scheduler.Cycles += CPUTiming.JumpCycles(0x207ce74, true);
} else {
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207CE40, 1, true) + CPUTiming.FetchCycles(0x207CE60, 10, true);

ctx.R0 = (uint)12; // r0 = 12
ctx.R1 = ctx.R4;
{ uint vmul = ctx.R0 * ctx.R1; ctx.R1 = vmul; }

Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207CF44);
ctx.R0 = 0x21A4930; // r0 = 0x21A4930

// add (Reg) : Rd = r1, A = r0, B = r1
ctx.R1 = ctx.R0 + ctx.R1;

ctx.R0 = Loads.Word(ctx.R13 + 16);

Memory.Write32(ctx.R1 + 4, ctx.R0);

ctx.R0 = Loads.Word(ctx.R13 + 20);

// add (Imm) : Rd = r0, A = r0, B = #0x14
ctx.R0 = ctx.R0 + 20;

Memory.Write32(ctx.R1 + 8, ctx.R0);

    Scheduler.Cycles += CPUTiming.JumpCycles(0x207ced2, true);
    goto L_207ced2;
}

L_207ce74:
Scheduler.Cycles += CPUTiming.FetchCycles(0x207CE60, 3, true);

// add (Imm) : Rd = r0, A = r13, B = #8
ctx.R0 = ctx.R13 + 8;

// This writes r6, set to 0 earlier in this pass, into the byte at sp+9.
Memory.Write8(ctx.R0 + 1, (byte)ctx.R6);

Scheduler.Cycles += CPUTiming.JumpCycles(0x207ced2, true);
goto L_207ced2;

L_207ce7a:
Scheduler.Cycles += CPUTiming.FetchCycles(0x207CE60, 3, true);

// r6 counts slots 0 to 3, and sp+9 is cleared to collect a sum across them.
ctx.R6 = (uint)0; // r6 = 0

// add (Imm) : Rd = r0, A = r13, B = #8
ctx.R0 = ctx.R13 + 8;

Memory.Write8(ctx.R0 + 1, (byte)ctx.R6);

L_207ce80:
Scheduler.Cycles += CPUTiming.FetchCycles(0x207CE80, 9, true);

// pBlock: 207CE80
Recomp.NoteBlock(ctx, 0x207CE80);
if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x207CE80); }

Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207CF4C);
ctx.R0 = 0x219F804; // r0 = 0x219F804

ctx.R0 = ctx.R0 + ctx.R6;

// sp+0 keeps the address of this slot's byte so it can be reread after the call.
Memory.Write32(ctx.R13, ctx.R0);

Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207CF4C);
ctx.R0 = 0x219F804; // r0 = 0x219F804

// The slot byte is read signed, so 0xFF becomes -1 and that slot is skipped.
ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R6);

ctx.R0 = (uint)0;
ctx.R0 = ~ctx.R0; // r0 = -1

{ uint cmp1 = ctx.R1 - ctx.R0; ctx.Z = cmp1 == 0; }
if(ctx.Z) {
    Scheduler.Cycles += CPUTiming.JumpCycles(0x207cecc, true);
    goto L_207cecc;
}

Scheduler.Cycles += CPUTiming.FetchCycles(0x207CE80, 7, true) + CPUTiming.FetchCycles(0x207CEA0, 7, true);

Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207CF50);
ctx.R0 = (uint)(0x256);

// add (Imm) : Rd = r2, A = r13, B = #8
ctx.R2 = ctx.R13 + 8;

// For slot value 2, r0 = 2 * 0x256 = 0x4AC, and the pointer stored at sp+12 is 0x21A1B8C + 0x4AC =
// 0x21A2038.
uint vmul3972 = ctx.R1 * ctx.R0;
ctx.R0 = vmul3972;

Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207CF54);
ctx.R1 = 0x21A1B8C; // r1 = 0x21A1B8C

// add (Imm) : Rd = r3, A = r13, B = #0x10
ctx.R3 = ctx.R13 + 16;

// add (Reg) : Rd = r0, A = r1, B = r0
ctx.R0 = ctx.R1 + ctx.R0;

Memory.Write32(ctx.R13 + 12, ctx.R0);

ctx.R1 = (uint)(0); // r1 = 0

ctx.R0 = ctx.R13 + 8;

// The byte at sp+8 is cleared before the call and added into sp+9 if the call returns nonzero.
Memory.Write8(ctx.R0, (byte)ctx.R1);

ctx.R0 = ctx.R13 + 12;

{ uint vs = ctx.R7; uint vd = 0; uint vr = vs + vd; ctx.N = ((int)vr < 0); ctx.Z = (vr==0); ctx.C = (vr<vs); ctx.V = ((int)((vs^vr) & (vd^vr)) < 0); ctx.R1 = vr; }

Scheduler.Cycles += CPUTiming.JumpCycles(0x2076374, true);

ctx.R14 = 0x207ceaf;
Recomp.PushActiveCall(0x207ceae);
FUN_02076374(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207ceae)) return;

L_207ceae:
Scheduler.Cycles += CPUTiming.FetchCycles(0x207CEA0, 2, true);

// On success, record +4 takes the word at sp+16 and record +8 takes the signed slot byte, so a
// later successful slot overwrites an earlier one.
ctx.Z = ctx.R0 == 0;
if(ctx.Z) {
    Scheduler.Cycles += CPUTiming.JumpCycles(0x207cecc, true);
} else {
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207CEA0, 7, true) + CPUTiming.FetchCycles(0x207CEC0, 6, true);

ctx.R0 = Loads.Word(ctx.R13 + 16);

ctx.R1 = Loads.Word(ctx.R13 + 0);

Memory.Write32(ctx.R5 + 4, ctx.R0);

ctx.R0 = (uint)0; // r0 = 0

ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);

// add (Imm) : Rd = r1, A = r13, B = #8
ctx.R1 = ctx.R13 + 8;

Memory.Write32(ctx.R5 + 8, ctx.R0);

// add (Imm) : Rd = r0, A = r13, B = #8
ctx.R0 = ctx.R13 + 8;

ctx.R0 = Memory.Read8(ctx.R0 + 1);

ctx.R1 = Memory.Read8(ctx.R1);

// add (Reg) : Rd = r1, A = r0, B = r1
ctx.R1 = ctx.R0 + ctx.R1;

// add (Imm) : Rd = r0, A = r13, B = #8
ctx.R0 = ctx.R13 + 8;

// The sum is truncated to a byte, so 200 + 100 leaves 44.
Memory.Write8(ctx.R0 + 1, (byte)ctx.R1);

}

L_207cecc:
Scheduler.Cycles += CPUTiming.FetchCycles(0x207CEC0, 3, true);

// add (Imm) : Rd = r6, A = r6, B = #1
ctx.R6 = ctx.R6 + 1;

{ uint vs = ctx.R6; uint vd = 4; uint vr = vs - vd; ctx.N = ((int)vr < 0); ctx.V = ((int)((vs ^ vd) & (vs ^ vr)) < 0); }
// N != V is signed less-than, so the slot loop runs for r6 = 0, 1, 2, 3.
if(ctx.N != ctx.V) {
    Scheduler.Cycles += CPUTiming.JumpCycles(0x207ce80, true);
    goto L_207ce80;
}

L_207ced2:
Scheduler.Cycles += CPUTiming.FetchCycles(0x207CEC0, 4, true);

// add (Imm) : Rd = r0, A = r13, B = #8
ctx.R0 = ctx.R13 + 8;

// The byte at sp+26 is mapped by swapping 4 and 5. Every other value passes through unchanged.
ctx.R1 = Memory.Read8(ctx.R0 + 18);

{ uint vr = ctx.R1 - 4; ctx.Z = (vr==0); }

if(ctx.Z) {
    Scheduler.Cycles += CPUTiming.JumpCycles(0x207cee0, true);
} else {
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207CEC0, 2, true);

{ uint vr = ctx.R1 - 5; ctx.Z = (vr==0); }

if(ctx.Z) {
    Scheduler.Cycles += CPUTiming.JumpCycles(0x207cee4, true);
    goto L_207cee4;
}

Scheduler.Cycles += CPUTiming.FetchCycles(0x207CEC0, 1, true);

Scheduler.Cycles += CPUTiming.JumpCycles(0x207cee6, true);
goto L_207cee6;
}

L_207cee0:
Scheduler.Cycles += CPUTiming.FetchCycles(0x207CEE0, 2, true);

ctx.R1 = (uint)5; // r1 = 5

Scheduler.Cycles += CPUTiming.JumpCycles(0x207cee6, true);
goto L_207cee6;

L_207cee4:
Scheduler.Cycles += CPUTiming.FetchCycles(0x207CEE0, 1, true);

ctx.R1 = (uint)4; // r1 = 4

L_207cee6:
Scheduler.Cycles += CPUTiming.FetchCycles(0x207CEE0, 13, true);

ctx.R0 = (uint)(0x30); // r0 = 48
ctx.R2 = ctx.R4;
{ uint vmul = ctx.R0 * ctx.R2; ctx.R2 = vmul; }

ctx.R0 = Loads.Word(ctx.R13 + 4);

// add (Reg) : Rd = r0, A = r0, B = r2
ctx.R0 = ctx.R0 + ctx.R2;

// The entry is at [sp+4] + 48 * r4, so index 2 is 96 bytes in. Offset +0x20 gets the mapped byte,
// +0x24 the id and +0x28 the slot sum, and +0x10 is cleared.
Memory.Write32(ctx.R0 + 0x20, ctx.R1);

Memory.Write32(ctx.R0 + 0x24, ctx.R7);

// add (Imm) : Rd = r1, A = r13, B = #8
ctx.R1 = ctx.R13 + 8;

ctx.R1 = Memory.Read8(ctx.R1 + 1);

Memory.Write32(ctx.R0 + 0x28, ctx.R1);

ctx.R1 = (uint)0; // r1 = 0

Memory.Write32(ctx.R0 + 0x10, ctx.R1);

Scheduler.Cycles += CPUTiming.JumpCycles(0x207cf0e, true);
goto L_207cf0e;

L_207cf00:
Scheduler.Cycles += CPUTiming.FetchCycles(0x207CF00, 7, true);

ctx.R0 = (uint)(0x30); // r0 = 48
ctx.R1 = ctx.R4;
{ uint vmul = ctx.R0 * ctx.R1; ctx.R1 = vmul; }

ctx.R0 = Loads.Word(ctx.R13 + 4);

ctx.R2 = (uint)1; // r2 = 1

// add (Reg) : Rd = r0, A = r0, B = r1
ctx.R0 = ctx.R0 + ctx.R1;

Memory.Write32(ctx.R0 + 0x10, ctx.R2);

L_207cf0e:
Scheduler.Cycles += CPUTiming.FetchCycles(0x207CF00, 3, true);

// add (Imm) : Rd = r4, A = r4, B = #1
ctx.R4 = ctx.R4 + 1;

{ uint vs = ctx.R4; uint vd = 6; uint vr = vs - vd; ctx.N = ((int)vr < 0); ctx.V = ((int)((vs ^ vd) & (vs ^ vr)) < 0); }
// Looping ends when r4 reaches 6, so indices 0 to 5 are each handled once.
if(ctx.N == ctx.V) {
    Scheduler.Cycles += CPUTiming.JumpCycles(0x207cf16, true);
} else {
    Scheduler.Cycles += CPUTiming.FetchCycles(0x207CF00, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x207ce06, true);
    goto L_207ce06;
}

L_207cf16:
Scheduler.Cycles += CPUTiming.FetchCycles(0x207CF00, 5, true) + CPUTiming.FetchCycles(0x207CF20, 5, true);

Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207CF3C);
ctx.R4 = 0x21A47F0; // r4 = 0x21A47F0

Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207CF40);
ctx.R0 = 0x219E200; // r0 = 0x219E200

// The entry address is rebuilt from the same base and the count at +0x6c, and then passed to
// FUN_0206A638 with r1 = 1.
ctx.R1 = Loads.Word(ctx.R4 + 0x6c);

ctx.R2 = Loads.Word(ctx.R0);

ctx.R0 = (uint)(0x30); // r0 = 48

uint vmul3974 = ctx.R1 * ctx.R0;
ctx.R0 = vmul3974;

{ uint vs = ctx.R2; uint vd = ctx.R0; uint vr = vs + vd; ctx.C = (vr<vs); ctx.V = ((int)((vs^vr) & (vd^vr)) < 0); ctx.R0 = vr; }

{ uint vr = (uint)1; ctx.N = ((int)vr < 0); ctx.Z = (vr==0); ctx.R1 = vr; } // r1 = 1

Scheduler.Cycles += CPUTiming.JumpCycles(0x206A638, true);

ctx.R14 = 0x207cf2b;
Recomp.PushActiveCall(0x207cf2a);
FUN_0206A638(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207cf2a)) return;

L_207cf2a:
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x207CF20, 6, true);

ctx.R0 = (uint)101; // r0 = 101

// These two stores run only after FUN_0206A638 returns without unwinding.
Memory.Write32(ctx.R4 + 0x50, ctx.R0);

{ uint vr = (uint)0; ctx.N = ((int)vr < 0); ctx.Z = (vr==0); ctx.R0 = vr; } // r0 = 0

Memory.Write32(ctx.R4 + 0x3c, ctx.R0);

// add (Imm) : Rd = r13, A = r13, B = 0x28
ctx.R13 = ctx.R13 + 40;

// The 40 bytes of locals are released first, so the six words pop in push order, with the return
// address last.
uint sp = ctx.R13;

ctx.R3 = Memory.Read32(sp + 0);

ctx.R4 = Memory.Read32(sp + 4);

ctx.R5 = Memory.Read32(sp + 8);

ctx.R6 = Memory.Read32(sp + 12);

ctx.R7 = Memory.Read32(sp + 16);

uint pc = Memory.Read32(sp + 20);

Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, false);

// add (Imm) : Rd = r13, A = r13, B = #0x18
ctx.R13 = sp + 24;

Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1) != 0);
// A popped address that differs from the entry R14 is treated as a jump, not a return.
if((pc & ~1u) != saved_r14) {
    uint dest = pc & ~1u;
    // Local labels are found by a binary split on the address.
    if(dest <= 0x207cecc) {
        if(dest <= 0x207ce74) {
            switch(dest) {
                case 0x207ce06: goto L_207ce06;
                case 0x207ce4c: goto L_207ce4c;
                case 0x207ce74: goto L_207ce74;
            }
        } else {
            switch(dest) {
                case 0x207ce7a: goto L_207ce7a;
                case 0x207ce80: goto L_207ce80;
                case 0x207cecc: goto L_207cecc;
            }
        }
    } else if(dest <= 0x207cee4) {
        switch(dest) {
            case 0x207ced2: goto L_207ced2;
            case 0x207cee0: goto L_207cee0;
            case 0x207cee4: goto L_207cee4;
        }
    } else if(dest <= 0x207cf00) {
        switch(dest) {
            case 0x207cee6: goto L_207cee6;
            case 0x207cf00: goto L_207cf00;
        }
    } else {
        switch(dest) {
            case 0x207cf0e: goto L_207cf0e;
            case 0x207cf16: goto L_207cf16;
        }
    }
    // Unsigned wrap keeps this test to 0x207CDCE up to 0x207CF57, so an address inside this
    // routine that is not a label throws.
    if((pc & ~1u) - 0x207cdce < 0x18a) { throw Recomp.JumpError("FUN_0207CDCC", 0x207cf34, pc); }
    var __next = ctx.R14;
    // Other addresses are jumped to indirectly, and TailJump then gets the R14 captured before
    // that jump along with saved_r14.
    Recomp.IndirectJump(ctx, pc);
    Recomp.TailJump(ctx, __next, saved_r14);
}

// Copies the return address bit 0 into CPSR bit 5, the T bit, so the caller continues in the state
// its return address names.
ctx.WriteCPSR(((ctx.CPSR & ~(uint)0x20) | (pc & 1) << 5), 0xFF); // msr cpsr_c, the return address
}
}
}
}
