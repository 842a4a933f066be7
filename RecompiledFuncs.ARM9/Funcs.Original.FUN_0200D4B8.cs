/*
 * Compares two zero-terminated byte strings addressed by R0 and R1 and returns in R0 the
 * difference of the first unequal bytes, or zero when both end together. When both pointers have
 * the same offset within a word, it compares bytes until R0 is word aligned, then compares whole
 * words while none holds a zero byte, and finishes byte by byte. When the offsets differ, it goes
 * straight to the byte loop. R2 is the running offset shared by all three loops. Cycle costs
 * accumulate in Scheduler.Cycles, and pending events are handled at each block start.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
// address_range: 0x0200d4b8-0x0200d524
public static unsafe void FUN_0200D4B8(RecompContext ctx) {
Recomp.NoteEntry(0x0200d4b8);
uint _lsbClear = ctx.R14 & ~(uint)1;
// A pending resume for one of these addresses enters the matching label directly, skipping the
// alignment checks and the push of R4 and R5.
if (Recomp.HasPendingResume) {
    if (Recomp.TakePendingResume(0x0200d4d0)) { goto _L_0200d4d0; }
    if (Recomp.TakePendingResume(0x0200d4dc)) { goto _L_0200d4dc; }
    if (Recomp.TakePendingResume(0x0200d4e2)) { goto _L_0200d4e2; }
    if (Recomp.TakePendingResume(0x0200d4ea)) { goto _L_0200d4ea; }
    if (Recomp.TakePendingResume(0x0200d4ec)) { goto _L_0200d4ec; }
    if (Recomp.TakePendingResume(0x0200d506)) { goto _L_0200d506; }
    if (Recomp.TakePendingResume(0x0200d512)) { goto _L_0200d512; }
    if (Recomp.TakePendingResume(0x0200d518)) { goto _L_0200d518; }
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x0200d4a0, 4, true) + CPUTiming.FetchCycles(0x0200d4c0, 4, true);
Recomp.NoteBlock(ctx, 0x0200d4b8);
if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0200d4b8); }

// R4 and R5 are saved below SP and SP is lowered by 8; both exits reload them from the same two
// slots.
uint _old_sp = ctx.R13;
uint _push_ptr = _old_sp - 8;
Memory.Write32(_push_ptr, ctx.R4);
Memory.Write32(_push_ptr + 4, ctx.R5);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_push_ptr, 2, true);
ctx.R13 = _old_sp - (8);
ctx.R3 = 0x3;
ctx.R4 = ctx.R0;
// R4 and R3 now hold the low two bits of R0 and R1. Their XOR is zero only when both pointers have
// the same word offset, e.g. addresses ending in 1 and 5.
ctx.R4 = ctx.R4 & ctx.R3;
ctx.R3 = ctx.R3 & ctx.R1;
ctx.R2 = 0x0;
uint r3_temp1 = ctx.R3 ^ ctx.R4; ctx.Z = r3_temp1 == 0;
ctx.R3 = r3_temp1;
if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200d506, true); goto _L_0200d506; }

Scheduler.Cycles += CPUTiming.FetchCycles(0x0200d4c0, 2, true);
uint r4_temp1 = ctx.R4; ctx.Z = r4_temp1 == 0;
// An offset of 0 means both pointers are already aligned, so the word loop starts at once. R4 is
// at most 3 after the mask, so the following test against 4 never branches.
if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200d4ea, true); goto _L_0200d4ea; }
Scheduler.Cycles += CPUTiming.FetchCycles(0x0200d4c0, 2, true);
uint r4_temp2 = ctx.R4; uint r4_temp3 = 0x4; ctx.C = r4_temp2 >= r4_temp3;
if (ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200d4ea, true); goto _L_0200d4ea; }

_L_0200d4d0:
Scheduler.Cycles += CPUTiming.FetchCycles(0x0200d4c0, 4, true);
Recomp.NoteBlock(ctx, 0x0200d4d0);
if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0200d4d0); }

// Compares leading bytes until R0+R2 reaches a word boundary.
ctx.R3 = Memory.Read8(ctx.R0 + ctx.R2);

ctx.R5 = Memory.Read8(ctx.R1 + ctx.R2);

// Equal nonzero bytes continue at 0x0200d4e2. A mismatch, or two equal zero bytes at the end of
// both strings, falls through to 0x0200d4dc.
uint r3_temp4 = ctx.R3 - ctx.R5; ctx.Z = r3_temp4 == 0;
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.FetchCycles(0x0200d4c0, 2, true);
uint r3_temp5 = ctx.R3; ctx.Z = r3_temp5 == 0;
if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200d4e2, true); goto _L_0200d4e2; }
}
else { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200d4dc, true); }

_L_0200d4dc:
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200d4c0, 2, true) + CPUTiming.FetchCycles(0x0200d4e0, 1, true);
// The result is the unsigned byte difference, so R0 lies in -255..255 as a signed value, and N, Z,
// C and V are set as for a subtraction.
uint r3_sub_r5 = ctx.R3;
uint r5_sub = ctx.R5;
uint r0_sub = r3_sub_r5 - r5_sub;
ctx.N = (int)r0_sub < 0;
ctx.Z = (r0_sub) == 0;
ctx.C = r3_sub_r5 >= r5_sub;
ctx.V = (int)((r3_sub_r5 ^ r5_sub) & (r3_sub_r5 ^ r0_sub)) < 0;
ctx.R0 = r0_sub;

uint _old_sp1 = ctx.R13;
uint _pop_ptr = _old_sp1 + 0;
ctx.R4 = Memory.Read32(_pop_ptr);
ctx.R5 = Memory.Read32(_pop_ptr + 4);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_ptr, 2, false);
ctx.R13 = _old_sp1 + 8;
// This is a normal return when R14 equals the entry R14. Otherwise the target is dispatched to an
// internal label, rejected with JumpError if it lands elsewhere inside this function, or passed to
// IndirectJump followed by TailJump.
uint _rm1 = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(_rm1, (_rm1 & 1u) != 0);
if ((_rm1 & ~(uint)1) != _lsbClear) {
switch (_rm1 & ~(uint)1) {
    case 0x0200d4d0: goto _L_0200d4d0;
    case 0x0200d4dc: goto _L_0200d4dc;
    case 0x0200d4e2: goto _L_0200d4e2;
    case 0x0200d4ea: goto _L_0200d4ea;
    case 0x0200d4ec: goto _L_0200d4ec;
    case 0x0200d506: goto _L_0200d506;
    case 0x0200d512: goto _L_0200d512;
    case 0x0200d518: goto _L_0200d518;
    default:
        // Unsigned wraparound lets one test cover 0x0200d4ba through 0x0200d523. For example,
        // 0x0200d4b0 - 0x0200d4ba wraps to a huge value and fails the test.
        if (((_rm1 & ~(uint)1) - 0x0200d4bau) < 0x6au) {
            throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200D4B8", 0x0200d4e0, _rm1);
        }
        uint _retLrM = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, _rm1); LibRecomp.ARM9.Recomp.TailJump(ctx, _retLrM, _lsbClear);
        break;
}
}
// Copies bit 0 of R14 into CPSR bit 0x20, so the execution state after the return follows the low
// bit of the return address.
ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (ctx.R14 & (uint)0x1) << 5, 0xFF);
return;
_L_0200d4e2:
Scheduler.Cycles += CPUTiming.FetchCycles(0x0200d4e0, 4, true);
ctx.R2 = ctx.R2 + (1);
// Example: R0 ending in 1 gives R4=1, so offsets 0, 1 and 2 are compared. Then R2=3 makes R3=4,
// and control falls into the word loop with R0+R2 aligned.
ctx.R3 = ctx.R2 + ctx.R4;
uint r3_cmp = ctx.R3; uint r4_cmp = 0x4; ctx.C = r3_cmp >= r4_cmp;
if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200d4d0, true); goto _L_0200d4d0; }

_L_0200d4ea:
Scheduler.Cycles += CPUTiming.FetchCycles(0x0200d4e0, 1, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200d520);
ctx.R3 = 0x7f7f7f7f;

_L_0200d4ec:
Scheduler.Cycles += CPUTiming.FetchCycles(0x0200d4e0, 4, true);
Recomp.NoteBlock(ctx, 0x0200d4ec);
if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0200d4ec); }

// Both loads are word aligned here, because R0 and R1 share their offset and R2 has brought R0 to
// a boundary.
ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R2);

ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R1 + ctx.R2);

uint r5_temp1 = ctx.R5 - ctx.R4; ctx.Z = r5_temp1 == 0;
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.FetchCycles(0x0200d4e0, 6, true) + CPUTiming.FetchCycles(0x0200d500, 1, true);
ctx.R4 = ctx.R5;
// In (w & 0x7f7f7f7f) + 0x7f7f7f7f, every byte with nonzero low seven bits gets its top bit set,
// without carries. ORing in w and the mask and then inverting gives zero only if no byte of w is
// zero. For example, w=0x41424344 yields all ones before the NOT, so R2 advances by 4.
ctx.R4 = ctx.R4 & ctx.R3;
ctx.R4 = ctx.R4 + ctx.R3;
ctx.R4 = ctx.R4 | ctx.R5;
ctx.R4 = ctx.R4 | ctx.R3;
uint r4_temp5 = ~ctx.R4; ctx.Z = r4_temp5 == 0;
ctx.R4 = r4_temp5;
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.FetchCycles(0x0200d500, 2, true);
ctx.R2 = ctx.R2 + (4);
Scheduler.Cycles += CPUTiming.JumpCycles(0x0200d4ec, true); goto _L_0200d4ec;
} else { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200d506, true); }
}
else { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200d506, true); }

// Words that differ, or a word containing a zero byte, reach this byte loop at the same offset so
// the exact deciding byte is found.
_L_0200d506:
Scheduler.Cycles += CPUTiming.FetchCycles(0x0200d500, 4, true);
Recomp.NoteBlock(ctx, 0x0200d506);
if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0200d506); }

ctx.R3 = Memory.Read8(ctx.R0 + ctx.R2);

ctx.R4 = Memory.Read8(ctx.R1 + ctx.R2);

// Same exit rule as the first byte loop: unequal bytes or a shared zero byte go to 0x0200d512 and
// return R3-R4, while equal nonzero bytes advance R2 at 0x0200d518.
uint r3_temp6 = ctx.R3 - ctx.R4; ctx.Z = r3_temp6 == 0;
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.FetchCycles(0x0200d500, 2, true);
uint r3_temp7 = ctx.R3; ctx.Z = r3_temp7 == 0;
if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200d518, true); goto _L_0200d518; }
}
else { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200d512, true); }

_L_0200d512:
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200d500, 3, true);
uint r3_sub = ctx.R3;
uint r4_sub = ctx.R4;
uint r0_sub1 = r3_sub - r4_sub;
ctx.N = (int)r0_sub1 < 0;
ctx.Z = (r0_sub1) == 0;
ctx.C = r3_sub >= r4_sub;
ctx.V = (int)((r3_sub ^ r4_sub) & (r3_sub ^ r0_sub1)) < 0;
ctx.R0 = r0_sub1;

uint _old_sp2 = ctx.R13;
uint _pop_ptr1 = _old_sp2 + 0;
ctx.R4 = Memory.Read32(_pop_ptr1);
ctx.R5 = Memory.Read32(_pop_ptr1 + 4);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_ptr1, 2, false);
ctx.R13 = _old_sp2 + 8;
uint _rm2 = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(_rm2, (_rm2 & 1u) != 0);
if ((_rm2 & ~(uint)1) != _lsbClear) {
switch (_rm2 & ~(uint)1) {
    case 0x0200d4d0: goto _L_0200d4d0;
    case 0x0200d4dc: goto _L_0200d4dc;
    case 0x0200d4e2: goto _L_0200d4e2;
    case 0x0200d4ea: goto _L_0200d4ea;
    case 0x0200d4ec: goto _L_0200d4ec;
    case 0x0200d506: goto _L_0200d506;
    case 0x0200d512: goto _L_0200d512;
    case 0x0200d518: goto _L_0200d518;
    default:
        // Same return dispatch as the first exit, reporting 0x0200d516 as the site of the bad
        // jump.
        if (((_rm2 & ~(uint)1) - 0x0200d4bau) < 0x6au) {
            throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200D4B8", 0x0200d516, _rm2);
        }
        uint _retLrM = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, _rm2); LibRecomp.ARM9.Recomp.TailJump(ctx, _retLrM, _lsbClear);
        break;
}
}
ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (ctx.R14 & (uint)0x1) << 5, 0xFF);
return;
_L_0200d518:
Scheduler.Cycles += CPUTiming.FetchCycles(0x0200d500, 2, true);
ctx.R2 = ctx.R2 + (1);

Scheduler.Cycles += CPUTiming.JumpCycles(0x0200d506, true); goto _L_0200d506;

}
}
}
