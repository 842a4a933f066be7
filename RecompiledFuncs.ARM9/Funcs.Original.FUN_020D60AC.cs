/*
 * Runs the Thumb routine at 0x20D60AC on a RecompContext, with R0 as a base pointer that stays in
 * R4 throughout. The first pass handles two entries spaced 0x7A bytes apart at base+0xD4. For each
 * one, it brackets calls to FUN_020D8000 and FUN_01FF9A60 between FUN_02004984 and FUN_02004998,
 * and that FUN_01FF9A60 call targets a 0xCC-byte row of a table at base+0x1C8. The second pass
 * compares bytes across two 0xCC-byte slots at base+0x294 and, where the test holds, updates bytes
 * at +0x42C and +0x42D and calls FUN_01FF9A60 with 0xC8. A third pass and one more store write
 * bytes near base+0x1C9, and then FUN_020D8018 gets base+0x1C8. Every block adds its cost to
 * Scheduler.Cycles, and a pending resume can enter at any call's return label.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM9;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
public static partial class Funcs
{
public static partial class Original
{
/// <summary>
/// Keeps the base pointer in R4 and saves R4–R7 and LR on entry. The stack moves down 40 bytes in
/// all: 20 for saved registers and 20 for five word locals at sp+0 through sp+16, all released
/// before the pop at the end.
/// </summary>
public static void FUN_020D60AC(RecompContext ctx)
{
    // 34431148 is the entry address 0x20D60AC written in decimal; the other decimal constants
    // passed to Recomp and CPUTiming are addresses in the same way.
    Recomp.NoteEntry(34431148U);
    // Bit 0 of LR only marks Thumb state, so it is cleared here to allow a plain address
    // comparison with the popped return value at the end.
    uint ret_addr = ctx.R14 & 0xFFFFFFFEu;
    // The if chain tries the pending resume addresses in ascending order and jumps to the first
    // one TakePendingResume accepts, skipping the prologue and any blocks before that label.
    if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(34431162U)) goto L_0000; if (Recomp.TakePendingResume(34431192U)) goto L_0001; if (Recomp.TakePendingResume(34431204U)) goto L_0002; if (Recomp.TakePendingResume(34431232U)) goto L_0003; if (Recomp.TakePendingResume(34431238U)) goto L_0004; if (Recomp.TakePendingResume(34431250U)) goto L_0005; if (Recomp.TakePendingResume(34431294U)) goto L_0006; if (Recomp.TakePendingResume(34431308U)) goto L_0007; if (Recomp.TakePendingResume(34431342U)) goto L_0008; if (Recomp.TakePendingResume(34431348U)) goto L_0009; if (Recomp.TakePendingResume(34431356U)) goto L_0010; if (Recomp.TakePendingResume(34431382U)) goto L_0011; if (Recomp.TakePendingResume(34431414U)) goto L_0012; if (Recomp.TakePendingResume(34431422U)) goto L_0013; if (Recomp.TakePendingResume(34431444U)) goto L_0014; if (Recomp.TakePendingResume(34431466U)) goto L_0015; if (Recomp.TakePendingResume(34431500U)) goto L_0016; }
    Scheduler.Cycles += CPUTiming.FetchCycles(34431136U, 7, true);
    Recomp.NoteBlock(ctx, 34431148U);
    // At a block start, pending scheduler events run once the accumulated cycles reach
    // Scheduler.NextEvent.
    if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 34431148U); }
    uint sp_292 = ctx.R13;
    // The push stores five words below the incoming sp, with R4 at the lowest address and LR at
    // +16.
    uint t_r13_293 = sp_292 - 20U;
    // ^20: str R4,R5,R6,R7,LR
    Memory.Write32(t_r13_293, ctx.R4);
    Memory.Write32(t_r13_293 + 4U, ctx.R5);
    Memory.Write32(t_r13_293 + 8U, ctx.R6);
    Memory.Write32(t_r13_293 + 12U, ctx.R7);
    Memory.Write32(t_r13_293 + 16U, ctx.R14);
    // The multi-register store costs less than five separate stores, so SequentialSaving is
    // subtracted back out.
    Scheduler.Cycles -= CPUTiming.SequentialSaving(t_r13_293, 5, true);
    ctx.R13 = sp_292 - 20U;
    // Reserves the locals: sp+0 holds base+j*0xCC, sp+4 holds base+j, sp+8 holds FUN_02004984's
    // result, sp+12 holds k*0xCC, and sp+16 holds the address of slot j.
    ctx.R13 = ctx.R13 - 20U; // sub sp,#0x14 (34431150)
    ctx.R4 = ctx.R0; // mov r4,r0 (34431152)
    ctx.R0 = 0x72U; // mov r0,#0x72 (34431154)
    // 0x72<<2 = 0x1C8, so R7 becomes base+0x1C8, the table base for the first pass.
    ctx.R0 = ctx.R0 << 2;
    // R6 is the first-pass index i, which takes the values 0 and 1.
    ctx.R6 = 0U; // mov r6,#0 (34431158)
    ctx.R7 = (ctx.R4 + ctx.R0); // add r7,r4,r0 (34431160)
L_0000:
    Scheduler.Cycles += CPUTiming.FetchCycles(34431136U, 3, true) + CPUTiming.FetchCycles(34431168U, 5, true);
    Recomp.NoteBlock(ctx, 34431162U);
    if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 34431162U); }
    ctx.R0 = 0x7AU; // mov r0,#0x7a (34431162)
    ctx.R5 = ctx.R6; // mov r5,r6 (34431164)
    // The entry stride is 0x7A; for i=1 the bytes tested are base+0x14E and base+0x14F.
    uint t172_294 = ctx.R0 * ctx.R5;
    ctx.R5 = t172_294; // mul r5,r0 (34431166)
    ctx.R0 = (ctx.R4 + ctx.R5); // add r0,r4,r5 (34431168)
    ctx.R0 = ctx.R0 + 0xD5U; // add r0,#0xd5 (34431170)
    ctx.R0 = Memory.Read8(ctx.R0); // ldrb r0,[r0,#0x0] (34431172)
    uint t188_295 = ctx.R0;
    uint local22 = 0x10U;
    ctx.C = t188_295 >= local22;
    // An entry whose byte at +0xD5 is 0x10 or more (unsigned) is skipped entirely, including both
    // bracketing calls.
    if (ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(34431238U, true); goto L_0004; }
    Scheduler.Cycles += CPUTiming.FetchCycles(34431168U, 5, true);
    ctx.R0 = (ctx.R4 + ctx.R5); // add r0,r4,r5 (34431178)
    ctx.R0 = ctx.R0 + 0xD4U; // add r0,#0xd4 (34431180)
    ctx.R0 = Memory.Read8(ctx.R0); // ldrb r0,[r0,#0x0] (34431182)
    uint t200_296 = ctx.R0;
    uint local23 = 0U;
    uint t209_300 = t200_296 - local23;
    ctx.N = unchecked((int)t209_300) < 0;
    ctx.Z = t209_300 == 0;
    ctx.C = t200_296 >= local23;
    ctx.V = unchecked((int)((t200_296 ^ local23) & (t200_296 ^ t209_300))) < 0;
    // An entry is also skipped when its byte at +0xD4 is zero; that byte later picks the
    // destination row.
    if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34431238U, true); goto L_0004; }
    Scheduler.Cycles += CPUTiming.FetchCycles(34431168U, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(33573252U, false);
    // LR gets the return address with bit 0 set for Thumb, and PushActiveCall records this call
    // site so an unwind can resume at L_0001.
    ctx.R14 = 34431193U;
    Recomp.PushActiveCall(34431192U);
    RecompiledFuncs.ARM9.Funcs.FUN_02004984(ctx);
    // If an unwind is in progress when the call returns, execution continues here only if
    // TryResumeAt accepts this address; otherwise the method returns at once, without the
    // epilogue.
    Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34431192U)) return;
L_0001:
    Scheduler.Cycles += CPUTiming.FetchCycles(34431168U, 4, true) + CPUTiming.FetchCycles(34431200U, 2, true);
    // The result is parked at sp+8 because R0 is overwritten by the next calls and is needed again
    // for FUN_02004998 at L_0003.
    Memory.Write32(ctx.R13 + 8U, ctx.R0); // str r0,[sp,#0x8] (34431192)
    ctx.R0 = (ctx.R4 + ctx.R5); // add r0,r4,r5 (34431194)
    uint local24 = 0xD5U;
    uint t214_305 = ctx.R0 + local24;
    ctx.N = unchecked((int)t214_305) < 0;
    ctx.Z = t214_305 == 0;
    ctx.C = t214_305 < ctx.R0;
    ctx.V = unchecked((int)((ctx.R0 ^ t214_305) & (local24 ^ t214_305))) < 0;
    ctx.R0 = t214_305;
    // R0 now holds the byte at +0xD5, which becomes FUN_020D8000's argument.
    ctx.R0 = Memory.Read8(ctx.R0); // ldrb r0,[r0,#0x0] (34431198)
    Scheduler.Cycles += CPUTiming.JumpCycles(34439168U, true);
    ctx.R14 = 34431205U;
    Recomp.PushActiveCall(34431204U);
    RecompiledFuncs.ARM9.Funcs.FUN_020D8000(ctx);
    Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34431204U)) return;
L_0002:
    Scheduler.Cycles += CPUTiming.FetchCycles(34431200U, 2, true);
    uint t228_311 = ctx.R0;
    uint local26 = 0U;
    uint t238_315 = t228_311 - local26;
    ctx.N = unchecked((int)t238_315) < 0;
    ctx.Z = t238_315 == 0;
    ctx.C = t228_311 >= local26;
    ctx.V = unchecked((int)((t228_311 ^ local26) & (t228_311 ^ t238_315))) < 0;
    // A zero result skips the FUN_01FF9A60 call but still reaches FUN_02004998, so both bracketing
    // calls are always paired.
    if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34431232U, true); goto L_0003; }
    Scheduler.Cycles += CPUTiming.FetchCycles(34431200U, 3, true);
    ctx.R1 = Memory.Read8(ctx.R0); // ldrb r1,[r0,#0x0] (34431208)
    uint t236_323 = ctx.R1;
    uint local27 = 2U;
    uint t245_327 = t236_323 - local27;
    ctx.N = unchecked((int)t245_327) < 0;
    ctx.Z = t245_327 == 0;
    ctx.C = t236_323 >= local27;
    ctx.V = unchecked((int)((t236_323 ^ local27) & (t236_323 ^ t245_327))) < 0;
    // The FUN_01FF9A60 call happens only when the first byte at the returned address is 0, 1 or 2;
    // anything above 2 (unsigned) branches past it.
    if (ctx.C && !ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34431232U, true); goto L_0003; }
    Scheduler.Cycles += CPUTiming.FetchCycles(34431200U, 9, true);
    ctx.R1 = ctx.R4 + ctx.R5; // add r1,r4,r5 (34431214)
    ctx.R1 = ctx.R1 + 0xD4U; // add r1,#0xd4 (34431216)
    ctx.R2 = Memory.Read8(ctx.R1); // ldrb r2,[r1,#0x0] (34431218)
    ctx.R1 = 0xCCU; // mov r1,#0xcc (34431220)
    // The row offset is byte(+0xD4)*0xCC. A byte of 1 gives base+0x1C8+0xCC = base+0x294, the
    // first slot that the second pass examines.
    uint t250_334 = ctx.R2 * ctx.R1;
    ctx.R1 = t250_334; // mul r1,r2 (34431222)
    uint t251_336 = ctx.R7;
    uint t253_338 = ctx.R1;
    uint t254_339 = t251_336 + t253_338;
    ctx.C = t254_339 < t251_336;
    ctx.V = unchecked((int)((t251_336 ^ t254_339) & (t253_338 ^ t254_339))) < 0;
    ctx.R1 = t254_339; // add r1,r7,r1 (34431224)
    uint local29 = 0xCCU;
    ctx.N = unchecked((int)local29) < 0;
    ctx.Z = local29 == 0;
    ctx.R2 = local29; // mov r2,#0xcc (34431226)
    // FUN_01FF9A60 receives the returned pointer in R0, the row address in R1 and 0xCC in R2,
    // matching the row stride.
    Scheduler.Cycles += 2;
    ctx.R14 = 34431233U;
    Recomp.PushActiveCall(34431232U);
    RecompiledFuncs.ARM9.Funcs.FUN_01FF9A60(ctx);
    Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34431232U)) return;
L_0003:
    Scheduler.Cycles += CPUTiming.FetchCycles(34431232U, 3, true);
    // Reloads FUN_02004984's saved result from sp+8 as the argument for FUN_02004998.
    ctx.R0 = Loads.Word(ctx.R13 + 8U); // ldr r0,[sp,#0x8] (34431232)
    Scheduler.Cycles += CPUTiming.JumpCycles(33573272U, false);
    ctx.R14 = 34431239U;
    Recomp.PushActiveCall(34431238U);
    RecompiledFuncs.ARM9.Funcs.FUN_02004998(ctx);
    Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34431238U)) return;
L_0004:
    Scheduler.Cycles += CPUTiming.FetchCycles(34431232U, 5, true);
    ctx.R0 = ctx.R6 + 1U; // add r0,r6,#1 (34431238)
    // The shift pair keeps the counter at 16 bits (0xFFFF+1 gives 0); the loop runs for i=0 and 1
    // and exits at 2.
    ctx.R0 = ctx.R0 << 16;
    ctx.R6 = ctx.R0 >> 16; // lsr r6,r0,#16 (34431242)
    uint t258_352 = ctx.R6;
    uint local32 = 2U;
    ctx.C = t258_352 >= local32;
    if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(34431162U, true); goto L_0000; }
    Scheduler.Cycles += CPUTiming.FetchCycles(34431232U, 1, true);
    // R6 is reused as the slot index j for the second pass.
    ctx.R6 = 0U; // mov r6,#0 (34431248)
L_0005:
    Scheduler.Cycles += CPUTiming.FetchCycles(34431232U, 7, true) + CPUTiming.FetchCycles(34431264U, 4, true);
    Recomp.NoteBlock(ctx, 34431250U);
    if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 34431250U); }
    ctx.R0 = 0xCCU; // mov r0,#0xcc (34431250)
    ctx.R3 = ctx.R6; // mov r3,r6 (34431252)
    uint t268_360 = ctx.R0 * ctx.R3;
    ctx.R3 = t268_360; // mul r3,r0 (34431254)
    ctx.R0 = 0xA5U; // mov r0,#0xa5 (34431256)
    // 0xA5<<2 = 0x294 and R3 = j*0xCC, so R1+R3 is slot j; for j=1 that is base+0x360.
    ctx.R0 = ctx.R0 << 2;
    ctx.R1 = (ctx.R4 + ctx.R0); // add r1,r4,r0 (34431260)
    ctx.R0 = (ctx.R1 + ctx.R3); // add r0,r1,r3 (34431262)
    Memory.Write32(ctx.R13 + 16U, ctx.R0); // str r0,[sp,#0x10] (34431264)
    ctx.R0 = Memory.Read8(ctx.R1 + ctx.R3); // ldrb r0,[r1,r3] (34431266)
    uint t290_365 = ctx.R0;
    ctx.Z = t290_365 == 0;
    // A slot whose first byte is zero is skipped with no writes.
    if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34431422U, true); goto L_0013; }
    Scheduler.Cycles += CPUTiming.FetchCycles(34431264U, 10, true);
    ctx.R0 = Loads.Word(ctx.R13 + 16U); // ldr r0,[sp,#0x10] (34431272)
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34431504U);
    ctx.R1 = 0x42CU; // ldr r1,0x20d6210 [0x20d6210=0x42c] (34431274)
    ctx.R0 = ctx.R0 + ctx.R6; // add r0,r0,r6 (34431276)
    // R7 takes byte j+1 of slot j, which is byte 1 for j=0 and byte 2 for j=1.
    ctx.R7 = Memory.Read8(ctx.R0 + 1U); // ldrb r7,[r0,#0x1] (34431278)
    ctx.R0 = (ctx.R4 + ctx.R3); // add r0,r4,r3 (34431280)
    Memory.Write32(ctx.R13, ctx.R0); // str r0,[sp,#0x0] (34431282)
    // Because sp+0 holds base+j*0xCC, the bytes at +0x42C and +0x42D used later are per-slot with
    // the same 0xCC stride.
    ctx.R0 = Memory.Read8(ctx.R0 + ctx.R1); // ldrb r0,[r0,r1] (34431284)
    ctx.R5 = 1U; // mov r5,#1 (34431286)
    uint t318_387 = ctx.R7 - ctx.R0;
    ctx.Z = t318_387 == 0;
    // R5 starts as 1 when R7 differs from the byte at base+j*0xCC+0x42C, and 0 when it matches; a
    // 0 here skips both the inner loop and the update.
    if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34431294U, true); goto L_0006; }
    Scheduler.Cycles += CPUTiming.FetchCycles(34431264U, 1, true);
    ctx.R5 = 0U; // mov r5,#0 (34431292)
L_0006:
    Scheduler.Cycles += CPUTiming.FetchCycles(34431264U, 1, true) + CPUTiming.FetchCycles(34431296U, 6, true);
    ctx.R0 = (ctx.R4 + ctx.R6); // add r0,r4,r6 (34431294)
    Memory.Write32(ctx.R13 + 4U, ctx.R0); // str r0,[sp,#0x4] (34431296)
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34431508U);
    ctx.R0 = 0x295U; // ldr r0,0x20d6214 [0x20d6214=0x295] (34431298)
    ctx.R2 = 0U; // mov r2,#0 (34431300)
    ctx.R0 = ctx.R0 - 1U;
    // R12 holds 0x294 and R2 is the inner counter k; entry goes through the loop test at L_0009
    // first.
    ctx.R12 = ctx.R0; // mov r12,r0 (34431304)
    Scheduler.Cycles += CPUTiming.JumpCycles(34431348U, true);
    goto L_0009;
L_0007:
    Scheduler.Cycles += CPUTiming.FetchCycles(34431296U, 8, true);
    Recomp.NoteBlock(ctx, 34431308U);
    if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 34431308U); }
    ctx.R0 = 0xCCU; // mov r0,#0xcc (34431308)
    uint t312_397 = ctx.R2 * ctx.R0;
    ctx.R0 = t312_397; // mul r0,r2 (34431310)
    Memory.Write32(ctx.R13 + 12U, ctx.R0); // str r0,[sp,#0xc] (34431312)
    ctx.R1 = ctx.R4 + ctx.R0; // add r1,r4,r0 (34431314)
    ctx.R0 = ctx.R12;
    // Reads the first byte of slot k; when it is zero, R5 keeps its current value for this k.
    ctx.R0 = Memory.Read8(ctx.R1 + ctx.R0); // ldrb r0,[r1,r0] (34431318)
    uint t322_400 = ctx.R0;
    ctx.Z = t322_400 == 0;
    if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34431342U, true); goto L_0008; }
    Scheduler.Cycles += CPUTiming.FetchCycles(34431296U, 2, true) + CPUTiming.FetchCycles(34431328U, 6, true);
    ctx.R1 = Loads.Word(ctx.R13 + 4U); // ldr r1,[sp,#0x4] (34431324)
    ctx.R0 = Loads.Word(ctx.R13 + 12U); // ldr r0,[sp,#0xc] (34431326)
    ctx.R5 = 1U; // mov r5,#1 (34431328)
    // R1 becomes base+j+k*0xCC, so the offset 0x295 reads byte j+1 of slot k. That is the same
    // position R7 came from, so for k == j the comparison sees R7's own byte.
    ctx.R1 = ctx.R1 + ctx.R0;
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34431508U);
    ctx.R0 = 0x295U; // ldr r0,0x20d6214 [0x20d6214=0x295] (34431332)
    ctx.R0 = Memory.Read8(ctx.R1 + ctx.R0); // ldrb r0,[r1,r0] (34431334)
    uint t338_405 = ctx.R7 - ctx.R0;
    ctx.Z = t338_405 == 0;
    // R5 ends as 1 when R7 equals that byte and 0 otherwise.
    if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34431342U, true); goto L_0008; }
    Scheduler.Cycles += CPUTiming.FetchCycles(34431328U, 1, true);
    ctx.R5 = 0U; // mov r5,#0 (34431340)
L_0008:
    Scheduler.Cycles += CPUTiming.FetchCycles(34431328U, 3, true);
    ctx.R0 = ctx.R2 + 1U; // add r0,r2,#1 (34431342)
    ctx.R0 = ctx.R0 << 16;
    ctx.R2 = ctx.R0 >> 16; // lsr r2,r0,#16 (34431346)
L_0009:
    Scheduler.Cycles += CPUTiming.FetchCycles(34431328U, 2, true);
    uint t346_416 = ctx.R2;
    uint local39 = 2U;
    ctx.C = t346_416 >= local39;
    // The inner loop runs while k < 2 and R5 is nonzero, so it stops at the first slot that clears
    // R5; whatever R5 holds afterwards decides L_0010.
    if (ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(34431356U, true); goto L_0010; }
    Scheduler.Cycles += CPUTiming.FetchCycles(34431328U, 2, true);
    uint t348_418 = ctx.R5;
    ctx.Z = t348_418 == 0;
    if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34431308U, true); goto L_0007; }
L_0010:
    Scheduler.Cycles += CPUTiming.FetchCycles(34431328U, 2, true);
    uint t350_420 = ctx.R5;
    ctx.Z = t350_420 == 0;
    // When R5 is zero, all writes for slot j are skipped and execution goes to the next j.
    if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34431422U, true); goto L_0013; }
    Scheduler.Cycles += CPUTiming.FetchCycles(34431360U, 11, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34431504U);
    ctx.R1 = 0x42CU; // ldr r1,0x20d6210 [0x20d6210=0x42c] (34431360)
    ctx.R0 = Loads.Word(ctx.R13 + 0U); // ldr r0,[sp,#0x0] (34431362)
    ctx.R2 = 0xC8U; // mov r2,#0xc8 (34431364)
    Memory.Write8(ctx.R0 + ctx.R1, (byte)ctx.R7); // strb r7,[r0,r1] (34431366)
    ctx.R0 = Loads.Word(ctx.R13 + 16U); // ldr r0,[sp,#0x10] (34431368)
    ctx.R1 = ctx.R1 + 4U; // add r1,#4 (34431370)
    ctx.R1 = ctx.R4 + ctx.R1; // add r1,r4,r1 (34431372)
    ctx.R0 = ctx.R0 + 4U; // add r0,#4 (34431374)
    uint t389_422 = ctx.R1;
    uint t390_424 = ctx.R3;
    uint t391_425 = t389_422 + t390_424;
    ctx.N = unchecked((int)t391_425) < 0;
    ctx.Z = t391_425 == 0;
    ctx.C = t391_425 < t389_422;
    ctx.V = unchecked((int)((t389_422 ^ t391_425) & (t390_424 ^ t391_425))) < 0;
    // FUN_01FF9A60 receives slot j + 4 in R0, base+0x430+j*0xCC in R1 and 0xC8 in R2, which is
    // 0xCC minus the four skipped bytes.
    ctx.R1 = t391_425; // add r1,r1,r3 (34431376)
    Scheduler.Cycles += 2;
    ctx.R14 = 34431383U;
    Recomp.PushActiveCall(34431382U);
    RecompiledFuncs.ARM9.Funcs.FUN_01FF9A60(ctx);
    Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34431382U)) return;
L_0011:
    Scheduler.Cycles += CPUTiming.FetchCycles(34431360U, 5, true) + CPUTiming.FetchCycles(34431392U, 3, true);
    ctx.R0 = ctx.R4; // mov r0,r4 (34431382)
    ctx.R0 = ctx.R0 + 0xB8U; // add r0,#0xb8 (34431384)
    ctx.R0 = Memory.Read8(ctx.R0); // ldrb r0,[r0,#0x0] (34431386)
    ctx.R0 = ctx.R0 - 1U; // sub r0,#1 (34431388)
    ctx.R0 = ctx.R0 << 16;
    // This is the byte at +0xB8 minus 1, cut to 16 bits; a byte of 0 gives 0xFFFF, which j never
    // equals.
    ctx.R0 = ctx.R0 >> 16; // lsr r0,r0,#16 (34431392)
    uint t398_430 = ctx.R6 - ctx.R0;
    ctx.Z = t398_430 == 0;
    // Only when j equals that value does the halfword at base+0xAC get bit 0x80 set; the
    // read-modify-write keeps its other bits.
    if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34431414U, true); goto L_0012; }
    Scheduler.Cycles += CPUTiming.FetchCycles(34431392U, 8, true);
    ctx.R0 = ctx.R4; // mov r0,r4 (34431398)
    ctx.R0 = ctx.R0 + 0xACU; // add r0,#0xac (34431400)
    ctx.R1 = Loads.Halfword(ctx.R0); // ldrh r1,[r0,#0x0] (34431402)
    ctx.R0 = 0x80U; // mov r0,#0x80 (34431404)
    ctx.R1 = ctx.R1 | ctx.R0; // orr r1,r0 (34431406)
    ctx.R0 = ctx.R4; // mov r0,r4 (34431408)
    ctx.R0 = ctx.R0 + 0xACU; // add r0,#0xac (34431410)
    Memory.Write16(ctx.R0, (ushort)ctx.R1); // strh r1,[r0,#0x0] (34431412)
L_0012:
    Scheduler.Cycles += CPUTiming.FetchCycles(34431392U, 4, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34431512U);
    ctx.R1 = 0x42DU; // ldr r1,0x20d6218 [0x20d6218=0x42d] (34431414)
    ctx.R0 = Loads.Word(ctx.R13 + 0U); // ldr r0,[sp,#0x0] (34431416)
    ctx.R2 = 1U; // mov r2,#1 (34431418)
    // The byte at base+j*0xCC+0x42D is set to 1 for every slot that reaches the update.
    Memory.Write8(ctx.R0 + ctx.R1, (byte)ctx.R2); // strb r2,[r0,r1] (34431420)
L_0013:
    Scheduler.Cycles += CPUTiming.FetchCycles(34431392U, 1, true) + CPUTiming.FetchCycles(34431424U, 4, true);
    ctx.R0 = ctx.R6 + 1U; // add r0,r6,#1 (34431422)
    ctx.R0 = ctx.R0 << 16;
    ctx.R6 = ctx.R0 >> 16; // lsr r6,r0,#16 (34431426)
    uint t410_432 = ctx.R6;
    uint local47 = 2U;
    ctx.C = t410_432 >= local47;
    if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(34431250U, true); goto L_0005; }
    Scheduler.Cycles += CPUTiming.FetchCycles(34431424U, 6, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34431508U);
    ctx.R7 = 0x295U; // ldr r7,0x20d6214 [0x20d6214=0x295] (34431432)
    ctx.R0 = 0U; // mov r0,#0 (34431434)
    ctx.R1 = ctx.R7;
    // Sets up the third pass: R1 = 0x295-0xCC = 0x1C9, R2 = 0xCC, R3 = 0x294, and R0 = k starting
    // at 0.
    ctx.R1 = ctx.R1 - 0xCCU; // sub r1,#0xcc (34431438)
    ctx.R2 = 0xCCU; // mov r2,#0xcc (34431440)
    ctx.R3 = ctx.R7 - 1U; // sub r3,r7,#1 (34431442)
L_0014:
    Scheduler.Cycles += CPUTiming.FetchCycles(34431424U, 6, true);
    Recomp.NoteBlock(ctx, 34431444U);
    if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 34431444U); }
    ctx.R5 = ctx.R0; // mov r5,r0 (34431444)
    uint t440_439 = ctx.R2 * ctx.R5;
    ctx.R5 = t440_439; // mul r5,r2 (34431446)
    ctx.R5 = ctx.R4 + ctx.R5; // add r5,r4,r5 (34431448)
    // R6 takes the first byte of slot k; zero skips the store for that k.
    ctx.R6 = Memory.Read8(ctx.R5 + ctx.R3); // ldrb r6,[r5,r3] (34431450)
    uint t451_443 = ctx.R6;
    ctx.Z = t451_443 == 0;
    if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34431466U, true); goto L_0015; }
    Scheduler.Cycles += CPUTiming.FetchCycles(34431456U, 5, true);
    // With n = byte-1, the read is byte n+1 of slot k and the write goes to base+n+0x1C9. For
    // example, a first byte of 3 reads base+k*0xCC+0x297 and writes base+0x1CB.
    ctx.R6 = ctx.R6 - 1U; // sub r6,#1 (34431456)
    ctx.R5 = ctx.R5 + ctx.R6; // add r5,r5,r6 (34431458)
    ctx.R5 = Memory.Read8(ctx.R5 + ctx.R7); // ldrb r5,[r5,r7] (34431460)
    ctx.R6 = ctx.R4 + ctx.R6; // add r6,r4,r6 (34431462)
    Memory.Write8(ctx.R6 + ctx.R1, (byte)ctx.R5); // strb r5,[r6,r1] (34431464)
L_0015:
    Scheduler.Cycles += CPUTiming.FetchCycles(34431456U, 3, true);
    ctx.R0 = ctx.R0 + 1U; // add r0,#1 (34431466)
    uint t466_445 = ctx.R0;
    uint local53 = 2U;
    uint t474_447 = t466_445 - local53;
    ctx.N = unchecked((int)t474_447) < 0;
    ctx.V = unchecked((int)((t466_445 ^ local53) & (t466_445 ^ t474_447))) < 0;
    // N != V is a signed less-than, so this loop runs while k < 2 as a signed value, without the
    // 16-bit truncation used by the other counters.
    if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(34431444U, true); goto L_0014; }
    Scheduler.Cycles += CPUTiming.FetchCycles(34431456U, 8, true) + CPUTiming.FetchCycles(34431488U, 6, true);
    ctx.R0 = ctx.R4; // mov r0,r4 (34431472)
    ctx.R0 = ctx.R0 + 0xBBU; // add r0,#0xbb (34431474)
    ctx.R2 = Memory.Read8(ctx.R0); // ldrb r2,[r0,#0x0] (34431476)
    ctx.R0 = ctx.R4; // mov r0,r4 (34431478)
    ctx.R0 = ctx.R0 + 0xB8U; // add r0,#0xb8 (34431480)
    ctx.R0 = Memory.Read8(ctx.R0); // ldrb r0,[r0,#0x0] (34431482)
    ctx.R0 = ctx.R0 - 1U; // sub r0,#1 (34431484)
    ctx.R1 = ctx.R4 + ctx.R0; // add r1,r4,r0 (34431486)
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34431516U);
    ctx.R0 = 0x1C9U; // ldr r0,0x20d621c [0x20d621c=0x1c9] (34431488)
    // Copies the byte at +0xBB to base+(byte(+0xB8)-1)+0x1C9. There is no truncation here, so a
    // byte of 0 wraps to base+0x1C8.
    Memory.Write8(ctx.R1 + ctx.R0, (byte)ctx.R2); // strb r2,[r1,r0] (34431490)
    ctx.R0 = ctx.R0 - 1U; // sub r0,#1 (34431492)
    uint t483_449 = ctx.R4;
    uint t484_451 = ctx.R0;
    uint t485_452 = t483_449 + t484_451;
    ctx.N = unchecked((int)t485_452) < 0;
    ctx.Z = t485_452 == 0;
    ctx.C = t485_452 < t483_449;
    ctx.V = unchecked((int)((t483_449 ^ t485_452) & (t484_451 ^ t485_452))) < 0;
    // FUN_020D8018 receives base+0x1C8 in R0.
    ctx.R0 = t485_452; // add r0,r4,r0 (34431494)
    Scheduler.Cycles += CPUTiming.JumpCycles(34439192U, true);
    ctx.R14 = 34431501U;
    Recomp.PushActiveCall(34431500U);
    RecompiledFuncs.ARM9.Funcs.FUN_020D8018(ctx);
    Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34431500U)) return;
L_0016:
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34431488U, 2, true);
    // Releases the 20 bytes of locals so that sp points at the saved R4 for the pop.
    ctx.R13 = ctx.R13 + 20U; // add sp,#0x14 (34431500)
    uint sp_488 = ctx.R13;
    uint t_r13_487 = sp_488; // pop {r4,r5,r6,r7,r15} (34431502) — base sp pre-add
    ctx.R4 = Memory.Read32(t_r13_487);
    ctx.R5 = Memory.Read32(t_r13_487 + 4U);
    ctx.R6 = Memory.Read32(t_r13_487 + 8U);
    ctx.R7 = Memory.Read32(t_r13_487 + 12U);
    uint t488_486 = Memory.Read32(t_r13_487 + 16U);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(t_r13_487, 5, false);
    // Restores sp to the value it had on entry.
    ctx.R13 = sp_488 + 20U;
    Scheduler.Cycles += CPUTiming.JumpCycles(t488_486, (t488_486 & 1U) != 0);
    // A popped address that differs from the caller's LR is treated as a jump. Known addresses
    // inside this routine branch to their labels, others inside its range throw JumpError, and
    // anything outside goes through IndirectJump and then TailJump.
    if ((t488_486 & 0xFFFFFFFEu) != ret_addr) {
        switch (t488_486 & 0xFFFFFFFEu) {
            case 0x20D60BAU: goto L_0000;
            case 0x20D6100U: goto L_0003;
            case 0x20D6106U: goto L_0004;
            case 0x20D6112U: goto L_0005;
            case 0x20D613EU: goto L_0006;
            case 0x20D614CU: goto L_0007;
            case 0x20D616EU: goto L_0008;
            case 0x20D6174U: goto L_0009;
            case 0x20D617CU: goto L_0010;
            case 0x20D61B6U: goto L_0012;
            case 0x20D61BEU: goto L_0013;
            case 0x20D61D4U: goto L_0014;
            case 0x20D61EAU: goto L_0015;
        }
        if ((t488_486 & 0xFFFFFFFEu) >= 0x20D60AEu && (t488_486 & 0xFFFFFFFEu) < 0x20D6220u) throw Recomp.JumpError("FUN_020D60AC", 34431502U, t488_486);
        uint tr14_464 = ctx.R14; Recomp.IndirectJump(ctx, t488_486); Recomp.TailJump(ctx, tr14_464, ret_addr);
    }
    // Clears CPSR bit 5 (Thumb state) and sets it again from bit 0 of the popped address.
    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((t488_486 & 1u) << 5), 255);
}
}
}
}
