/*
 * Runs one ARM9 routine on the emulated CPU state in ctx and returns 0 or 1 in R0. R0 is a limit
 * value and R1 a byte offset into the table area at 36126072, whose halfword there is an entry
 * count followed by 4-byte entries. It first scans those entries for one whose flag halfword has
 * bit 0 clear. If none has, it adds the count to the halfword at offset 2 of the block at 36125896
 * and may select an entry by index; otherwise it walks every entry, calling FUN_0200FDE0 and
 * FUN_0200FD20 on the buffer at 36125912 and recursing into itself. Resume checks and IsUnwinding
 * guards let an unwinding call chain leave and later re-enter at the matching label.
 */
using System;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
    public static void FUN_020D0A48
(RecompContext ctx)
{
// return_target keeps the caller's return address with bit 0 cleared, so the exit can tell a
// normal return from a jump somewhere else.
Recomp.NoteEntry(34409032u);
            uint return_target = ctx.R14 & ~1u;
            // Each TakePendingResume tests one resume address and jumps to its label. These are
            // call-return points and block starts inside this routine, so a resumed run restarts
            // mid-routine without repeating the prologue.
            if (Recomp.HasPendingResume)
            {
            if (Recomp.TakePendingResume(34409062u))
            {
                goto L0;
            }
            if (Recomp.TakePendingResume(34409076u))
            {
                goto L1;
            }
            if (Recomp.TakePendingResume(34409082u))
            {
                goto L2;
            }
            if (Recomp.TakePendingResume(34409086u))
            {
                goto L3;
            }
            if (Recomp.TakePendingResume(34409100u))
            {
                goto L4;
            }
            if (Recomp.TakePendingResume(34409132u))
            {
                goto L5;
            }
            if (Recomp.TakePendingResume(34409142u))
            {
                goto L6;
            }
            if (Recomp.TakePendingResume(34409156u))
            {
                goto L7;
            }
            if (Recomp.TakePendingResume(34409162u))
            {
                goto L8;
            }
            if (Recomp.TakePendingResume(34409168u))
            {
                goto L9;
            }
            if (Recomp.TakePendingResume(34409180u))
            {
                goto L10;
            }
            if (Recomp.TakePendingResume(34409208u))
            {
                goto L11;
            }
            if (Recomp.TakePendingResume(34409210u))
            {
                goto L12;
            }
            if (Recomp.TakePendingResume(34409214u))
            {
                goto L13;
            }
            if (Recomp.TakePendingResume(34409220u))
            {
                goto L14;
            }
            if (Recomp.TakePendingResume(34409226u))
            {
                goto L15;
            }
            if (Recomp.TakePendingResume(34409232u))
            {
                goto L16;
            }
            if (Recomp.TakePendingResume(34409268u))
            {
                goto L17;
            }
            if (Recomp.TakePendingResume(34409272u))
            {
                goto L18;
            }
            if (Recomp.TakePendingResume(34409274u))
            {
                goto L19;
            }
            }
            
// Charges the entry block's fetch cycles; if the running count has reached the next scheduled
// event, HandleEvents runs before any guest state changes.
Scheduler.Cycles += CPUTiming.FetchCycles(34409024u, 12, true) + CPUTiming.FetchCycles(34409056u, 3, true);
Recomp.NoteBlock(ctx, 34409032u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34409032u);
// Pushes R3–R7 and R14 as six ascending words 24 bytes below SP, then reserves 16 bytes of locals:
// [SP] is the result slot, [SP+4] the saved cursor, [SP+8] an entry offset and [SP+12] a call
// result.
uint reg157 = ctx.R13;
uint reg158 = (reg157) + 4294967272u;
Memory.Write32(reg158, ctx.R3);
Memory.Write32(reg158 + 4u, ctx.R4);
Memory.Write32(reg158 + 8u, ctx.R5);
Memory.Write32(reg158 + 12u, ctx.R6);
Memory.Write32(reg158 + 16u, ctx.R7);
Memory.Write32(reg158 + 20u, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(reg158, 6, true);
ctx.R13 = reg158;
ctx.R13 = (ctx.R13) - 16u;
// R5 keeps the limit argument for every later comparison. The cursor word at offset 4 of the block
// at 36125896 is saved so the exit can put it back, and the result slot starts at 0.
ctx.R5 = ctx.R0;
Scheduler.Cycles += CPUTiming.ReadWordCycles(34409288u);
ctx.R0 = 36125896u;
ctx.R3 = 0u;
ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4u);
Memory.Write32(ctx.R13 + 4u, ctx.R0);
ctx.R0 = 0u;
Memory.Write32(ctx.R13, ctx.R0);
Scheduler.Cycles += CPUTiming.ReadWordCycles(34409292u);
// R2 points at the table header (36126072 plus the R1 offset) and R6 takes its halfword entry
// count. R1 points at the first entry, and R0 is the scan index, which is tested at L2 first, so a
// count of zero skips the scan.
ctx.R0 = 36126072u;
ctx.R2 = (ctx.R0 + ctx.R1);
ctx.R6 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R1);
uint reg162 = ctx.R2;
ctx.R1 = (reg162) + 2u;
ctx.R0 = 0u;
Scheduler.Cycles += CPUTiming.JumpCycles(34409082u, true);
goto L2;
L0: ;
Scheduler.Cycles += CPUTiming.FetchCycles(34409056u, 5, true);
Recomp.NoteBlock(ctx, 34409062u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34409062u);
// The shift pair keeps only bit 0 of the entry's flag halfword at offset 2. A set bit keeps the
// scan going; the first entry with bit 0 clear sets R3 to 1 and ends the scan.
uint reg163 = ctx.R1;
ctx.R4 = LibRecomp.ARM9.Loads.Halfword(reg163 + 2u);
ctx.R1 = (reg163) + 4u;
uint reg164 = ctx.R4;
ctx.R4 = (reg164) << 31;
uint reg165 = (ctx.R4) >> 31;
ctx.Z = reg165 == 0u;
ctx.R4 = reg165;
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34409076u, true);
goto L1;
} else {
Scheduler.Cycles += CPUTiming.FetchCycles(34409056u, 2, true);
ctx.R3 = 1u;
Scheduler.Cycles += CPUTiming.JumpCycles(34409086u, true);
goto L3;
}
L1: ;
Scheduler.Cycles += CPUTiming.FetchCycles(34409056u, 3, true);
// The index is truncated to 16 bits, so 0xFFFF plus 1 wraps to 0.
uint reg166 = ctx.R0;
ctx.R0 = (reg166) + 1u;
uint reg167 = ctx.R0;
ctx.R0 = (reg167) << 16;
uint reg168 = (ctx.R0) >> 16;
ctx.R0 = reg168;
L2: ;
Scheduler.Cycles += CPUTiming.FetchCycles(34409056u, 2, true);
uint reg169 = ctx.R0;
uint reg170 = ctx.R6;
// The unsigned test index < count continues the scan. If every entry has bit 0 set, control falls
// through to L3 with R3 still 0 from the prologue.
ctx.C = reg169 >= reg170;
if (!ctx.C) {
Scheduler.Cycles += CPUTiming.JumpCycles(34409062u, true);
goto L0;
}
L3: ;
Scheduler.Cycles += CPUTiming.FetchCycles(34409056u, 1, true) + CPUTiming.FetchCycles(34409088u, 1, true);
// With R3 == 0 the counter path at L16 runs. Otherwise the cursor is set to the first entry
// (header + 2) and R7 counts through all R6 entries from L15.
uint reg171 = ctx.R3;
ctx.Z = reg171 == 0u;
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34409232u, true);
goto L16;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34409088u, 5, true) + CPUTiming.ReadWordCycles(34409288u);
ctx.R0 = 36125896u;
uint reg172 = ctx.R2;
ctx.R2 = (reg172) + 2u;
Memory.Write32(ctx.R0 + 4u, ctx.R2);
ctx.R7 = 0u;
Scheduler.Cycles += CPUTiming.JumpCycles(34409226u, true);
goto L15;
L4: ;
// The cursor is advanced by 4 before the entry is examined, so a recursive call below already sees
// it past this entry. A flag with bit 0 set goes to L10.
Scheduler.Cycles += CPUTiming.FetchCycles(34409088u, 8, true);
Recomp.NoteBlock(ctx, 34409100u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34409100u);
Scheduler.Cycles += CPUTiming.ReadWordCycles(34409288u);
ctx.R0 = 36125896u;
ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4u);
uint reg173 = ctx.R4;
ctx.R2 = (reg173) + 4u;
Memory.Write32(ctx.R0 + 4u, ctx.R2);
ctx.R0 = LibRecomp.ARM9.Loads.Halfword(reg173 + 2u);
uint reg175 = ctx.R0;
ctx.R0 = (reg175) << 31;
uint reg176 = (ctx.R0) >> 31;
ctx.Z = reg176 == 0u;
ctx.R0 = reg176;
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34409180u, true);
goto L10;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34409088u, 2, true) + CPUTiming.FetchCycles(34409120u, 6, true);
// For a flag with bit 0 clear, the entry's first halfword is a byte offset into the table area. It
// is kept at [SP+8] and reloaded into R1, and FUN_0200FDE0 is called with R0 = 36125912 and R1 =
// area + offset.
ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4);
Scheduler.Cycles += CPUTiming.ReadWordCycles(34409292u);
ctx.R2 = 36126072u;
Memory.Write32(ctx.R13 + 8u, ctx.R0);
ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
Scheduler.Cycles += CPUTiming.ReadWordCycles(34409296u);
ctx.R0 = 36125912u;
uint reg177 = ctx.R2;
uint reg178 = ctx.R1;
uint reg179 = (reg177) + (reg178);
ctx.N = (int)reg179 < 0;
ctx.Z = reg179 == 0u;
ctx.C = reg179 < reg177;
ctx.V = ((((reg177 ^ reg179) & (reg178 ^ reg179))) & 0x80000000) != 0;
ctx.R1 = reg179;
// R14 gets the resume address with bit 0 set, and PushActiveCall records it. If unwinding is under
// way after the call, TryResumeAt decides whether this frame continues at the next label or
// returns at once. An early return skips the epilogue, so the stack and the cursor stay as they
// are.
Scheduler.Cycles += CPUTiming.JumpCycles(33619424u, true);
ctx.R14 = 34409133u;
Recomp.PushActiveCall(34409132u);
Funcs.FUN_0200FDE0(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(34409132u))
    {
        return;
    }
}

L5: ;
Scheduler.Cycles += CPUTiming.FetchCycles(34409120u, 5, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(34409292u);
ctx.R1 = 36126072u;
ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
uint reg180 = ctx.R1;
uint reg181 = ctx.R0;
uint reg182 = (reg180) + (reg181);
ctx.N = (int)reg182 < 0;
ctx.Z = reg182 == 0u;
ctx.C = reg182 < reg180;
ctx.V = ((((reg180 ^ reg182) & (reg181 ^ reg182))) & 0x80000000) != 0;
ctx.R0 = reg182;
Scheduler.Cycles += CPUTiming.JumpCycles(33619232u, true);
ctx.R14 = 34409143u;
Recomp.PushActiveCall(34409142u);
Funcs.FUN_0200FD20(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(34409142u))
    {
        return;
    }
}

L6: ;
Scheduler.Cycles += CPUTiming.FetchCycles(34409120u, 5, true) + CPUTiming.FetchCycles(34409152u, 2, true);
// The FUN_0200FD20 result goes to [SP+12]. The recursion keeps the same limit in R0 and passes the
// flag halfword shifted right by one as the new table offset: a 16-bit value shifted left 16 and
// right 17 drops bit 0, so a flag of 6 gives R1 = 3.
ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 2u);
Memory.Write32(ctx.R13 + 12u, ctx.R0);
uint reg184 = ctx.R5;
uint reg185 = 0u;
uint reg186 = (reg184) + (reg185);
ctx.V = ((((reg184 ^ reg186) & ((uint)0u ^ reg186))) & 0x80000000) != 0;
ctx.R0 = reg186;
uint reg187 = ctx.R1;
ctx.R1 = (reg187) << 16;
uint reg188 = ctx.R1;
uint reg189 = (reg188) >> 17;
ctx.N = (int)reg189 < 0;
ctx.Z = reg189 == 0u;
ctx.C = (((reg188) & 65536u) != 0);
ctx.R1 = reg189;
Scheduler.Cycles += CPUTiming.JumpCycles(34409032u, true);
ctx.R14 = 34409157u;
Recomp.PushActiveCall(34409156u);
Funcs.FUN_020D0A48(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(34409156u))
    {
        return;
    }
}

L7: ;
Scheduler.Cycles += CPUTiming.FetchCycles(34409152u, 2, true);
// A nonzero result from the recursion makes this call return 1 through L13; zero goes to L8.
uint reg190 = ctx.R0;
uint reg191 = 0u;
uint reg192 = (reg190) - (reg191);
ctx.N = (int)reg192 < 0;
ctx.Z = reg192 == 0u;
ctx.C = reg190 >= reg191;
ctx.V = (int)(((reg190 ^ reg191) & (reg190 ^ reg192))) < 0;
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34409162u, true);
goto L8;
} else {
Scheduler.Cycles += CPUTiming.FetchCycles(34409152u, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(34409214u, true);
goto L13;
}
L8: ;
// After a zero result, FUN_0200FD20 runs on 36125912. A zero byte is then written at 36125912 plus
// this result minus [SP+12]; results of 20 and 12 zero the byte at offset 8. The walk then moves
// to the next entry.
Scheduler.Cycles += CPUTiming.FetchCycles(34409152u, 3, true) + CPUTiming.ReadWordCycles(34409296u);
ctx.R0 = 36125912u;
Scheduler.Cycles += CPUTiming.JumpCycles(33619232u, true);
ctx.R14 = 34409169u;
Recomp.PushActiveCall(34409168u);
Funcs.FUN_0200FD20(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(34409168u))
    {
        return;
    }
}

L9: ;
Scheduler.Cycles += CPUTiming.FetchCycles(34409152u, 6, true);
ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12u);
ctx.R2 = (ctx.R0) - (ctx.R1);
Scheduler.Cycles += CPUTiming.ReadWordCycles(34409296u);
ctx.R0 = 36125912u;
ctx.R1 = 0u;
Memory.Write8(ctx.R0 + ctx.R2, (byte)ctx.R1);
Scheduler.Cycles += CPUTiming.JumpCycles(34409220u, true);
goto L14;
L10: ;
// For a flag with bit 0 set, the halfword counter at offset 2 of the block is incremented, stored
// as 16 bits and reloaded. While the new value is at most R5 (signed, Z or N≠V), the walk
// continues. For example, 4 becomes 5 with R5 = 5 and the walk goes on; with R5 = 4 it falls
// through.
Scheduler.Cycles += CPUTiming.FetchCycles(34409152u, 2, true) + CPUTiming.FetchCycles(34409184u, 6, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(34409288u);
ctx.R0 = 36125896u;
ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 2u);
uint reg193 = ctx.R0;
ctx.R1 = (reg193) + 1u;
Scheduler.Cycles += CPUTiming.ReadWordCycles(34409288u);
ctx.R0 = 36125896u;
Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 2u);
uint reg194 = ctx.R0;
uint reg195 = ctx.R5;
uint reg196 = (reg194) - (reg195);
ctx.N = (int)reg196 < 0;
ctx.Z = reg196 == 0u;
ctx.V = ((((reg194 ^ reg195) & (reg194 ^ reg196))) & 0x80000000) != 0;
if (ctx.Z || ctx.N != ctx.V) {
Scheduler.Cycles += CPUTiming.JumpCycles(34409220u, true);
goto L14;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34409184u, 6, true);
// Once the counter passes R5, the entry's offset halfword is used for FUN_0200FDE0(36125912, area
// + offset) and then FUN_0200FD20(area + offset), and the call returns 1. R5 is overwritten with
// the area base here, which only this ending path then uses.
uint reg197 = ctx.R4;
ctx.R4 = LibRecomp.ARM9.Loads.Halfword(reg197);
Scheduler.Cycles += CPUTiming.ReadWordCycles(34409292u);
ctx.R5 = 36126072u;
Scheduler.Cycles += CPUTiming.ReadWordCycles(34409296u);
ctx.R0 = 36125912u;
uint reg199 = ctx.R5;
uint reg200 = ctx.R4;
uint reg201 = (reg199) + (reg200);
ctx.N = (int)reg201 < 0;
ctx.Z = reg201 == 0u;
ctx.C = reg201 < reg199;
ctx.V = ((((reg199 ^ reg201) & (reg200 ^ reg201))) & 0x80000000) != 0;
ctx.R1 = reg201;
Scheduler.Cycles += CPUTiming.JumpCycles(33619424u, true);
ctx.R14 = 34409209u;
Recomp.PushActiveCall(34409208u);
Funcs.FUN_0200FDE0(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(34409208u))
    {
        return;
    }
}

L11: ;
Scheduler.Cycles += CPUTiming.FetchCycles(34409184u, 1, true);
uint reg202 = ctx.R5;
uint reg203 = ctx.R4;
uint reg204 = (reg202) + (reg203);
ctx.N = (int)reg204 < 0;
ctx.Z = reg204 == 0u;
ctx.C = reg204 < reg202;
ctx.V = ((((reg202 ^ reg204) & (reg203 ^ reg204))) & 0x80000000) != 0;
ctx.R0 = reg204;
L12: ;
// L12 is reached from both L11 and L17, with R0 already holding the area address to pass to
// FUN_0200FD20.
Scheduler.Cycles += CPUTiming.FetchCycles(34409184u, 2, true);
Recomp.NoteBlock(ctx, 34409210u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34409210u);
Scheduler.Cycles += CPUTiming.JumpCycles(33619232u, true);
ctx.R14 = 34409215u;
Recomp.PushActiveCall(34409214u);
Funcs.FUN_0200FD20(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(34409214u))
    {
        return;
    }
}

L13: ;
// Sets the result slot to 1. The exit reloads R0 from [SP], so this is the value returned.
Scheduler.Cycles += CPUTiming.FetchCycles(34409184u, 1, true) + CPUTiming.FetchCycles(34409216u, 2, true);
uint reg208 = 1u;
ctx.N = (int)reg208 < 0;
ctx.Z = reg208 == 0u;
ctx.R0 = reg208;
Memory.Write32(ctx.R13, ctx.R0);
Scheduler.Cycles += CPUTiming.JumpCycles(34409274u, true);
goto L19;
L14: ;
// The entry counter is truncated to 16 bits, like the scan index.
Scheduler.Cycles += CPUTiming.FetchCycles(34409216u, 3, true);
uint reg209 = ctx.R7;
ctx.R0 = (reg209) + 1u;
uint reg210 = ctx.R0;
ctx.R0 = (reg210) << 16;
uint reg211 = (ctx.R0) >> 16;
ctx.R7 = reg211;
L15: ;
Scheduler.Cycles += CPUTiming.FetchCycles(34409216u, 2, true);
// An unsigned R7 < R6 handles the next entry. After the last entry the routine exits with the
// result slot still 0.
uint reg212 = ctx.R7;
uint reg213 = ctx.R6;
uint reg215 = (reg212) - (reg213);
ctx.N = (int)reg215 < 0;
ctx.Z = reg215 == 0u;
ctx.C = reg212 >= reg213;
ctx.V = (int)(((reg212 ^ reg213) & (reg212 ^ reg215))) < 0;
if (!ctx.C) {
Scheduler.Cycles += CPUTiming.JumpCycles(34409100u, true);
goto L4;
} else {
Scheduler.Cycles += CPUTiming.FetchCycles(34409216u, 1, true) + CPUTiming.JumpCycles(34409274u, true);
goto L19;
}
L16: ;
// The counter path runs when no entry has bit 0 clear. R1 = counter + entry count, and if that is
// at most R5 (signed), L18 stores it as the new counter and returns 0. For example, counter 3,
// count 5 and R5 = 10 make the counter 8.
Scheduler.Cycles += CPUTiming.FetchCycles(34409216u, 6, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(34409288u);
ctx.R3 = 36125896u;
uint reg214 = ctx.R2;
ctx.R0 = (reg214) + 2u;
ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R3 + 2u);
ctx.R1 = (ctx.R2) + (ctx.R6);
uint reg219 = ctx.R1;
uint reg220 = ctx.R5;
uint reg221 = (reg219) - (reg220);
ctx.N = (int)reg221 < 0;
ctx.Z = reg221 == 0u;
ctx.C = reg219 >= reg220;
ctx.V = (int)(((reg219 ^ reg220) & (reg219 ^ reg221))) < 0;
if (ctx.Z || ctx.N != ctx.V) {
Scheduler.Cycles += CPUTiming.JumpCycles(34409272u, true);
goto L18;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34409216u, 2, true) + CPUTiming.FetchCycles(34409248u, 10, true);
// Otherwise the entry index is R5 minus the counter, truncated to 16 bits and multiplied by 4 by
// the <<16 >>14 pair. With R5 = 6 and counter 3 this gives index 3 and byte offset 12. The cursor
// is set past that entry, and its offset halfword feeds the same two calls as on the L10 path,
// returning 1.
ctx.R1 = ctx.R5;
ctx.R1 = (ctx.R1) - (ctx.R2);
uint reg223 = ctx.R1;
ctx.R1 = (reg223) << 16;
uint reg224 = (ctx.R1) >> 14;
ctx.R1 = reg224;
ctx.R2 = (ctx.R0) + (ctx.R1);
uint reg226 = ctx.R2;
ctx.R2 = (reg226) + 4u;
Memory.Write32(ctx.R3 + 4u, ctx.R2);
ctx.R5 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R1);
Scheduler.Cycles += CPUTiming.ReadWordCycles(34409292u);
ctx.R4 = 36126072u;
Scheduler.Cycles += CPUTiming.ReadWordCycles(34409296u);
ctx.R0 = 36125912u;
uint reg229 = ctx.R4;
uint reg230 = ctx.R5;
uint reg231 = (reg229) + (reg230);
ctx.N = (int)reg231 < 0;
ctx.Z = reg231 == 0u;
ctx.C = reg231 < reg229;
ctx.V = ((((reg229 ^ reg231) & (reg230 ^ reg231))) & 0x80000000) != 0;
ctx.R1 = reg231;
Scheduler.Cycles += CPUTiming.JumpCycles(33619424u, true);
ctx.R14 = 34409269u;
Recomp.PushActiveCall(34409268u);
Funcs.FUN_0200FDE0(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(34409268u))
    {
        return;
    }
}

L17: ;
Scheduler.Cycles += CPUTiming.FetchCycles(34409248u, 2, true);
uint reg232 = ctx.R4;
uint reg233 = ctx.R5;
uint reg234 = (reg232) + (reg233);
ctx.N = (int)reg234 < 0;
ctx.Z = reg234 == 0u;
ctx.C = reg234 < reg232;
ctx.V = ((((reg232 ^ reg234) & (reg233 ^ reg234))) & 0x80000000) != 0;
ctx.R0 = reg234;
Scheduler.Cycles += CPUTiming.JumpCycles(34409210u, true);
goto L12;
L18: ;
// R1 still holds counter + count; the 16-bit store truncates it.
Scheduler.Cycles += CPUTiming.FetchCycles(34409248u, 1, true);
uint reg236 = ctx.R1;
Memory.Write16(ctx.R3 + 2u, (ushort)reg236);
L19: ;
// The epilogue restores the cursor word from [SP+4], so cursor moves made during the walk do not
// outlast the call. R0 takes the result slot, the locals and six saved words are popped, and
// TARGET is the saved R14.
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34409248u, 3, true) + CPUTiming.FetchCycles(34409280u, 3, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(34409288u);
ctx.R1 = 36125896u;
ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
Memory.Write32(ctx.R1 + 4u, ctx.R0);
ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
uint reg237 = ctx.R13;
uint reg238 = (reg237) + 16u;
ctx.R13 = reg238;
ctx.R3 = Memory.Read32(reg238);
ctx.R4 = Memory.Read32(reg238 + 4u);
ctx.R5 = Memory.Read32(reg238 + 8u);
ctx.R6 = Memory.Read32(reg238 + 12u);
ctx.R7 = Memory.Read32(reg238 + 16u);
uint TARGET = Memory.Read32(reg238 + 20u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(reg238, 6, false);
ctx.R13 = (reg238) + 24u;
Scheduler.Cycles += CPUTiming.JumpCycles(TARGET, (TARGET & 1) == 1);
// When the popped address differs from the entry return address, a known label inside the routine
// is jumped to directly. Any other address inside the routine's range throws JumpError; an address
// outside it goes through IndirectJump and then TailJump toward return_target.
if ((TARGET & ~1u) != return_target) {
uint _indirect = TARGET & ~1u;
switch (_indirect) {
case 34409062: goto L0;
case 34409076: goto L1;
case 34409082: goto L2;
case 34409086: goto L3;
case 34409100: goto L4;
case 34409162: goto L8;
case 34409180: goto L10;
case 34409210: goto L12;
case 34409214: goto L13;
case 34409220: goto L14;
case 34409226: goto L15;
case 34409232: goto L16;
case 34409272: goto L18;
case 34409274: goto L19;
}
if (_indirect >= 34409034 && _indirect <= 34409299) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D0A48", 34409284u, TARGET);
uint TARGET_LR = ctx.R14;
LibRecomp.ARM9.Recomp.IndirectJump(ctx, TARGET);
LibRecomp.ARM9.Recomp.TailJump(ctx, TARGET_LR, return_target);
}
// The CPSR Thumb bit (bit 5) follows bit 0 of the return address.
ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((TARGET & 1u) << 5), 255);
}
    }
}
