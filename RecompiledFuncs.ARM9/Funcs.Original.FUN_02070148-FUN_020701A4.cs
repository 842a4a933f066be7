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
            public static void FUN_02070148(RecompContext ctx)
            {
                Recomp.NoteEntry(34013512u);

// The Thumb bit is cleared so the popped return address can be compared with the caller.
uint caller = ctx.R14 & 0xFFFFFFFEu;
// Fetch cost for the whole body is charged up front, before any pending event runs.
Scheduler.Cycles += 1
  + CPUTiming.FetchCycles(0x02070140u, 12, true)
  + CPUTiming.FetchCycles(0x02070160u, 9, true);
Recomp.NoteBlock(ctx, 0x02070148u);
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02070148u);
uint sp = ctx.R13;
{ uint _sa = sp - 16; Memory.Write32(_sa + 0U, ctx.R4); Memory.Write32(_sa + 4U, ctx.R5); Memory.Write32(_sa + 8U, ctx.R6); Memory.Write32(_sa + 12U, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(_sa, 4, true); }
ctx.R13 = sp - 0x10;
// 0207014A: LSL r3, r1, #2h
ctx.R3 = ctx.R1 << 2;
// 0207014C: LDR r1, [0x02070174] -> 0x02101FF4
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02070174u);
ctx.R1 = 0x02101FF4u;
// 0207014E: LDR r4, [r1, r3]
ctx.R4 = Loads.Word(ctx.R1 + ctx.R3);
// 02070150: MOV r1, #14h
ctx.R1 = 20;
// 02070152: MOV r3, r2
ctx.R3 = ctx.R2;
// 02070154: MUL r3, r1, r3
ctx.R3 = ctx.R1 * ctx.R3;
// 02070156: ADDS r6, r4, r3
{
  // The record pointer is the table word at 0x02101FF4 + 4*R1, plus 20*R2. For example, R2 = 3
  // adds offset 60.
  uint _a = ctx.R4, _b = ctx.R3;
  uint _res = (unchecked(_a + _b));
  ctx.V = ((int)(((_a ^ _res) & (_b ^ _res))) < 0);

  // The word at [R0] gets record word 0 shifted left 13, ORed with the words at +8 and +4. The
  // halfword at R0+4 gets the +16 word shifted left 12, ORed with the +12 word, truncated to 16
  // bits.
  ctx.R6 = _res;
}
// 02070158: LDR r3, [r4, r3]
ctx.R3 = Loads.Word(ctx.R4 + ctx.R3);
// 0207015A: LDR r2, [r6, #10h]
ctx.R2 = Loads.Word(ctx.R6 + 16U);
// 0207015C: LDR r5, [r6, #8h]
ctx.R5 = Loads.Word(ctx.R6 + 8U);
// 0207015E: LSL r3, r3, #0dh
ctx.R3 = ctx.R3 << 13;
// 02070160: LDR r1, [r6, #0ch]
ctx.R1 = Loads.Word(ctx.R6 + 12U);
// 02070162: LSLS r2, r2, #0xc
{ uint _src = ctx.R2; ctx.C = (((_src >> (int)(32 - 12)) & 1) != 0); ctx.R2 = _src << 12; }
// 02070164: LDR r4, [r6, #4h]
ctx.R4 = Loads.Word(ctx.R6 + 4U);
// 02070166: ORR r3, r5
ctx.R3 = ctx.R3 | ctx.R5;
// 02070168: ORR r3, r4
ctx.R3 = ctx.R3 | ctx.R4;
// 0207016A: ORRS r1, r2
{ uint _r = ctx.R1 | ctx.R2; ctx.N = ((_r & 0x80000000u) != 0); ctx.Z = (_r == 0u); ctx.R1 = _r; }
// 0207016C: STR r3, [r0]
Memory.Write32(ctx.R0 + 0U, ctx.R3);
// 0207016E: STRH r1, [r0, #4h]
Memory.Write16(ctx.R0 + 4U, (ushort)ctx.R1);
// 02070170: POP r4, r5, r6, r15
uint _mi = ctx.R13;
ctx.R4 = Memory.Read32(_mi + 0U);
ctx.R5 = Memory.Read32(_mi + 4U);
ctx.R6 = Memory.Read32(_mi + 8U);
uint popPc = Memory.Read32(_mi + 12U);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_mi, 4, false);
// SP returns to its value on entry.
ctx.R13 = sp - 0x10 + 16;
Scheduler.Cycles += CPUTiming.JumpCycles(popPc, (popPc & 1u) != 0u);
// A popped return address other than the caller is dispatched indirectly and then tail-jumps back.
// An address inside this function's body (0x0207014A plus under 46 bytes) throws instead. The
// unsigned subtraction wraps lower addresses high, so they fail that range check.
if ((popPc & ~1u) != caller) { if ((popPc & ~1u) - 34013514u < 46u) throw Recomp.JumpError("FUN_02070148",34013552u,popPc); uint lr = ctx.R14; Recomp.IndirectJump(ctx, popPc); Recomp.TailJump(ctx, lr, caller); }
// The Thumb state bit (CPSR bit 5) follows bit 0 of R14.
ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            public static void FUN_02070178(RecompContext ctx)
            {
                Recomp.NoteEntry(34013560u);

uint caller = ctx.R14 & 0xFFFFFFFEu;
Scheduler.Cycles += 1
  + CPUTiming.FetchCycles(0x02070160u, 4, true)
  + CPUTiming.FetchCycles(0x02070180u, 13, true);
Recomp.NoteBlock(ctx, 0x02070178u);
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02070178u);
uint sp = ctx.R13;
{ uint _sa = sp - 8; Memory.Write32(_sa + 0U, ctx.R4); Memory.Write32(_sa + 4U, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(_sa, 2, true); }
ctx.R13 = sp - 8;
// 0207017A: LDRH r4, [r0, #4h]
ctx.R4 = Loads.Halfword(ctx.R0 + 4U);
// 0207017C: MOV r3, #3fh
ctx.R3 = 63u;
// 0207017E: LSL r3, r3, #0ah
ctx.R3 = ctx.R3 << 10;
// 02070180: AND r3, r4
ctx.R3 = ctx.R3 & ctx.R4;
// 02070182: LSL r4, r1, #2h
ctx.R4 = ctx.R1 << 2;
// 02070184: LDR r1, [0x0207019C] -> 0x02101FF4
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207019Cu);
ctx.R1 = 0x02101FF4u;
// 02070186: LDR r4, [r1, r4]
ctx.R4 = Loads.Word(ctx.R1 + ctx.R4);
// 02070188: MOV r1, #14h
ctx.R1 = 20;
// 0207018A: MUL r1, r2
ctx.R1 = ctx.R2 * ctx.R1;
// 0207018C: ADDS r1, r4, r1
{
  uint _a = ctx.R4, _b = ctx.R1;
  uint _res = (unchecked(_a + _b));
  ctx.C = (_res < _a);
  ctx.V = ((int)(((_a ^ _res) & (_b ^ _res))) < 0);

  ctx.R1 = _res;
}
// 0207018E: LDR r2, [r1, #0ch]
ctx.R2 = Loads.Word(ctx.R1 + 12U);
// 02070190: LDR r1, [0x020701A0] -> 0x3FF
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020701A0u);
// The low 10 bits of the halfword come from the record's +12 word. Bits 10-15 (mask 0xFC00) keep
// their old value. For example, old 0xABCD with word 0x1234 gives 0xAA34.
ctx.R1 = 1023u;
// 02070192: AND r1, r2
ctx.R1 = ctx.R1 & ctx.R2;
// 02070194: ORRS r1, r3
{ uint _r = ctx.R1 | ctx.R3; ctx.N = ((_r & 0x80000000u) != 0); ctx.Z = (_r == 0u); ctx.R1 = _r; }
// 02070196: STRH r1, [r0, #4h]
Memory.Write16(ctx.R0 + 4U, (ushort)ctx.R1);
// 02070198: POP r4, r15
uint _mi = ctx.R13;
ctx.R4 = Memory.Read32(_mi + 0U);
uint popPc = Memory.Read32(_mi + 4U);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_mi, 2, false);
ctx.R13 = sp - 8 + 8;
Scheduler.Cycles += CPUTiming.JumpCycles(popPc, (popPc & 1u) != 0u);
if ((popPc & ~1u) != caller) { if ((popPc & ~1u) - 34013562u < 42u) throw Recomp.JumpError("FUN_02070178",34013592u,popPc); uint lr = ctx.R14; Recomp.IndirectJump(ctx, popPc); Recomp.TailJump(ctx, lr, caller); }
ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            public static void FUN_020701A4(RecompContext ctx)
            {
                Recomp.NoteEntry(34013604u);

uint caller = ctx.R14 & 0xFFFFFFFEu;
// On a resume at 0x020701AC, the prologue and call are skipped and execution continues after the
// BL.
if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020701ACu))
{
  Scheduler.Cycles += CPUTiming.FetchCycles(0x020701A0u, 4, true);
  Recomp.NoteBlock(ctx, 0x020701A4u);
  if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020701A4u);
  uint sp = ctx.R13;
  { uint _sa = sp - 8; Memory.Write32(_sa + 0U, ctx.R4); Memory.Write32(_sa + 4U, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(_sa, 2, true); }
  ctx.R13 = sp - 8;
  // 020701A6: ADDS r4, r0, #0
  { uint _a = ctx.R0, _b = 0u; uint _res = (unchecked(_a + _b)); ctx.N = ((_res & 0x80000000u) != 0); ctx.Z = (_res == 0u); ctx.C = (_res < _a); ctx.V = ((int)(((_a ^ _res) & (_b ^ _res))) < 0); ctx.R4 = _res; }
  // 020701A8: BL 0x02025094
  Scheduler.Cycles += CPUTiming.JumpCycles(0x02025094u, true);
  // The return address has bit 0 set so the callee returns in Thumb state.
  ctx.R14 = 0x020701ADu;
  Recomp.PushActiveCall(0x020701ACu);
  Funcs.FUN_02025094(ctx);
  Recomp.PopActiveCall();
  // While unwinding, only the frame that owns the resume point continues; the others return at
  // once.
  if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020701ACu)) return;
}
Scheduler.Cycles += 1
  + CPUTiming.FetchCycles(0x020701A0u, 10, true)
  + CPUTiming.FetchCycles(0x020701C0u, 7, true);
// 020701AC: LDR r0, [0x020701D0] -> 0x02102114
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020701D0u);
// R4 still holds the object passed in R0. Its first word is set to this constant. Bits 0 and 2 of
// +0x1C are cleared, and six words are zeroed. The object pointer is returned in R0.
ctx.R0 = 0x02102114u;
// 020701AE: LDR r1, [r4, #1ch]
ctx.R1 = Loads.Word(ctx.R4 + 28U);
// 020701B0: STR r0, [r4]
Memory.Write32(ctx.R4 + 0U, ctx.R0);
// 020701B2: MOV r0, #1h
ctx.R0 = 1u;
// 020701B4: BIC r1, r0
ctx.R1 = ctx.R1 & ~ctx.R0;
// 020701B6: MOV r0, #4h
ctx.R0 = 4u;
// 020701B8: BIC r1, r0
ctx.R1 = ctx.R1 & ~ctx.R0;
// 020701BA: MOV r0, #0h
ctx.R0 = 0u;
// 020701BC: STR r1, [r4, #1ch]
Memory.Write32(ctx.R4 + 28U, ctx.R1);
// 020701BE: STR r0, [r4, #34h]
Memory.Write32(ctx.R4 + 52U, ctx.R0);
// 020701C0: STR r0, [r4, #18h]
Memory.Write32(ctx.R4 + 24U, ctx.R0);
// 020701C2: STR r0, [r4, #24h]
Memory.Write32(ctx.R4 + 36U, ctx.R0);
// 020701C4: STR r0, [r4, #2ch]
Memory.Write32(ctx.R4 + 44U, ctx.R0);
// 020701C6: STR r0, [r4, #30h]
Memory.Write32(ctx.R4 + 48U, ctx.R0);
// 020701C8: STR r0, [r4, #40h]
Memory.Write32(ctx.R4 + 64U, ctx.R0);
// 020701CA: ADDS r0, r4, #0
{ uint _a = ctx.R4, _b = 0u; uint _res = (unchecked(_a + _b)); ctx.N = ((_res & 0x80000000u) != 0); ctx.Z = (_res == 0u); ctx.C = (_res < _a); ctx.V = ((int)(((_a ^ _res) & (_b ^ _res))) < 0); ctx.R0 = _res; }
// 020701CC: POP r4, r15
uint _mi = ctx.R13;
ctx.R4 = Memory.Read32(_mi + 0U);
uint popPc = Memory.Read32(_mi + 4U);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_mi, 2, false);
// The resume path never declares the local sp, so SP is restored from ctx.R13.
ctx.R13 = ctx.R13 + 8;
Scheduler.Cycles += CPUTiming.JumpCycles(popPc, (popPc & 1u) != 0u);
if ((popPc & ~1u) != caller) { if ((popPc & ~1u) - 34013606u < 46u) throw Recomp.JumpError("FUN_020701A4",34013644u,popPc); uint lr = ctx.R14; Recomp.IndirectJump(ctx, popPc); Recomp.TailJump(ctx, lr, caller); }
ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popPc & 1u) << 5), 0xFF);
            }
        }
    }
}
