/*
 * Seven routines run guest ARM code against a shared RecompContext, guest Memory and the Scheduler
 * cycle counter, and each follows the same frame: it charges fetch cycles, services due events,
 * pushes registers and the link register on the guest stack, calls one or two routines in Funcs,
 * pops, and then returns or redirects. Five of them differ only in the constant (8, 7, 3, 2 or 1)
 * they put in the top stack word before calling FUN_020CA060 with R3 zeroed. The last two index a
 * six-byte-stride table through the word at 0x21AB494, then make two calls built from that entry.
 * Pending resume points let a routine re-enter just after any of its calls, skipping the earlier
 * work.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    // Auto-generated code.
    public static partial class Funcs {
        public static partial class Original
        {
            /// <summary>
            /// Stores 8 in the top word of a new 8-byte stack frame, clears R3 and calls
            /// FUN_020CA060, then pops R3 from that same slot along with the return address.
            /// </summary>
            public static void FUN_020C9E94(RecompContext ctx) {
Recomp.NoteEntry(34381460);
                // Entry link register with bit 0 cleared; the epilogue compares the popped return
                // address against it to choose between a plain return and a redirect.
                uint s3 = ctx.R14 & ~1U;
                // When a resume is pending for the point right after the call, the prologue and
                // the call are skipped and execution goes straight to the pop, using the registers
                // and stack as they already stand in ctx.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34381472))
                {
Scheduler.Cycles += CPUTiming.FetchCycles(34381440, 6, true);
Recomp.NoteBlock(ctx, 34381460);

// Due scheduler events are serviced before the frame is built, so a handler sees the registers as
// they were at entry.
if (Scheduler.Cycles >= Scheduler.NextEvent)
    Recomp.HandleEvents(ctx, 34381460);
// Both stores use the address computed from the old R13, with R3 at the lower word and R14 above
// it; R13 is lowered only after both writes.
uint stackAddr = ctx.R13 - 8;
Memory.Write32(stackAddr + 0, ctx.R3);
Memory.Write32(stackAddr + 4, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(stackAddr, 2, true);
ctx.R13 -= 8;
// Overwrites the slot that held the saved R3 with 8, so the pop at the end reloads R3 from this
// slot rather than getting back the value R3 had at entry.
ctx.R3 = 0x8;
Memory.Write32(ctx.R13, ctx.R3);
uint tmp3_0 = 0U;

                    // A zero result leaves N cleared and Z set, and FUN_020CA060 is entered with
                    // R3 = 0.
                    ctx.N = (int)tmp3_0 < 0;
                    ctx.Z = tmp3_0 == 0;
                    ctx.R3 = tmp3_0;
Scheduler.Cycles += CPUTiming.JumpCycles(0x20CA060, true);
                    // Bit 0 of the link value is set, which marks Thumb under the rule in the CPSR
                    // comment below; 0x20C9EA0 equals 34381472, the same value used for the resume
                    // point and for PushActiveCall.
                    ctx.R14 = 0x20C9EA1;
                    // If the callee leaves an unwind in progress and resuming at the post-call
                    // point fails, this routine returns at once and its frame is never popped.
                    Recomp.PushActiveCall(34381472);
                    Funcs.FUN_020CA060(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34381472))
                        return;
                }
// The pop phase is charged one cycle plus the fetch cost of one unit at 34381472.
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34381472, 1, true);
uint addr = ctx.R13;
ctx.R3 = Memory.Read32(addr + 0);
uint returnAddr = Memory.Read32(addr + 4);
Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
// R13 is raised only after both reads, mirroring the push.
ctx.R13 += 8;
// The jump cost takes bit 0 of the popped address as its mode flag.
Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr, ((returnAddr & 1) != 0));
                // A popped address equal to the entry link, with bit 0 ignored, is an ordinary
                // return; any other address has to be dispatched.
                if ((returnAddr & ~1U) != s3)
                {
// Unsigned range check: subtracting 34381462 makes smaller addresses wrap to huge values, so only
// 34381462 through 34381473 raise JumpError; for example 34381470 gives 8, which is below 12 and
// throws, while 34381474 gives 12 and does not.
if ((returnAddr & ~1U) - 34381462u < 12u) { throw Recomp.JumpError("FUN_020C9E94", 34381472u, returnAddr); }
// The current R14 is captured before IndirectJump runs and is passed with s3 to TailJump.
uint linkLR = ctx.R14;
Recomp.IndirectJump(ctx, returnAddr);
Recomp.TailJump(ctx, linkLR, s3);
                }

// CPSR bit 5 (0x20) is the Thumb state bit. It is rebuilt from bit 0 of the return address, and all
// other bits are kept.
ctx.WriteCPSR(ctx.CPSR & ~0x20U | (returnAddr & 1) << 5, 255);
            }
            /// <summary>
            /// Uses the same frame as FUN_020C9E94 but stores 7 in the top stack word; its resume
            /// point is 34381488, which equals the link value 0x20C9EB1 with bit 0 cleared.
            /// </summary>
            public static void FUN_020C9EA4(RecompContext ctx) {
Recomp.NoteEntry(34381476);
                uint s3 = ctx.R14 & ~1U;
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34381488))
                {
Scheduler.Cycles += CPUTiming.FetchCycles(34381472, 6, true);
Recomp.NoteBlock(ctx, 34381476);

if (Scheduler.Cycles >= Scheduler.NextEvent)
    Recomp.HandleEvents(ctx, 34381476);
uint stackAddr = ctx.R13 - 8;
Memory.Write32(stackAddr + 0, ctx.R3);
Memory.Write32(stackAddr + 4, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(stackAddr, 2, true);
ctx.R13 -= 8;
ctx.R3 = 0x7;
Memory.Write32(ctx.R13, ctx.R3);
uint tmp3_0 = 0U;

                    ctx.N = (int)tmp3_0 < 0;
                    ctx.Z = tmp3_0 == 0;
                    ctx.R3 = tmp3_0;
Scheduler.Cycles += CPUTiming.JumpCycles(0x20CA060, true);
                    ctx.R14 = 0x20C9EB1;
                    Recomp.PushActiveCall(34381488);
                    Funcs.FUN_020CA060(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34381488))
                        return;
                }
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34381472, 1, true);
uint addr = ctx.R13;
ctx.R3 = Memory.Read32(addr + 0);
uint returnAddr = Memory.Read32(addr + 4);
Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
ctx.R13 += 8;
Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr, ((returnAddr & 1) != 0));
                if ((returnAddr & ~1U) != s3)
                {
// Only targets from 34381478 through 34381489 throw; for example 34381480 gives 2, which is below
// 12.
if ((returnAddr & ~1U) - 34381478u < 12u) { throw Recomp.JumpError("FUN_020C9EA4", 34381488u, returnAddr); }
uint linkLR = ctx.R14;
Recomp.IndirectJump(ctx, returnAddr);
Recomp.TailJump(ctx, linkLR, s3);
                }

ctx.WriteCPSR(ctx.CPSR & ~0x20U | (returnAddr & 1) << 5, 255);
            }
            /// <summary>
            /// Uses the same frame but stores 3 in the top stack word before calling FUN_020CA060,
            /// and resumes at 34381504.
            /// </summary>
            public static void FUN_020C9EB4(RecompContext ctx) {
Recomp.NoteEntry(34381492);
                uint s3 = ctx.R14 & ~1U;
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34381504))
                {
Scheduler.Cycles += CPUTiming.FetchCycles(34381472, 6, true);
Recomp.NoteBlock(ctx, 34381492);

if (Scheduler.Cycles >= Scheduler.NextEvent)
    Recomp.HandleEvents(ctx, 34381492);
uint stackAddr = ctx.R13 - 8;
Memory.Write32(stackAddr + 0, ctx.R3);
Memory.Write32(stackAddr + 4, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(stackAddr, 2, true);
ctx.R13 -= 8;
ctx.R3 = 0x3;
Memory.Write32(ctx.R13, ctx.R3);
uint tmp3_0 = 0U;

                    ctx.N = (int)tmp3_0 < 0;
                    ctx.Z = tmp3_0 == 0;
                    ctx.R3 = tmp3_0;
Scheduler.Cycles += CPUTiming.JumpCycles(0x20CA060, true);
                    ctx.R14 = 0x20C9EC1;
                    Recomp.PushActiveCall(34381504);
                    Funcs.FUN_020CA060(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34381504))
                        return;
                }
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34381504, 1, true);
uint addr = ctx.R13;
ctx.R3 = Memory.Read32(addr + 0);
uint returnAddr = Memory.Read32(addr + 4);
Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
ctx.R13 += 8;
Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr, ((returnAddr & 1) != 0));
                if ((returnAddr & ~1U) != s3)
                {
// The throwing window is 34381494 through 34381505, and lower values wrap past the limit of 12.
if ((returnAddr & ~1U) - 34381494u < 12u) { throw Recomp.JumpError("FUN_020C9EB4", 34381504u, returnAddr); }
uint linkLR = ctx.R14;
Recomp.IndirectJump(ctx, returnAddr);
Recomp.TailJump(ctx, linkLR, s3);
                }

ctx.WriteCPSR(ctx.CPSR & ~0x20U | (returnAddr & 1) << 5, 255);
            }
            /// <summary>
            /// Uses the same frame but stores 2 in the top stack word; its post-call point is
            /// 34381520.
            /// </summary>
            public static void FUN_020C9EC4(RecompContext ctx) {
Recomp.NoteEntry(34381508);
                uint s3 = ctx.R14 & ~1U;
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34381520))
                {
Scheduler.Cycles += CPUTiming.FetchCycles(34381504, 6, true);
Recomp.NoteBlock(ctx, 34381508);

if (Scheduler.Cycles >= Scheduler.NextEvent)
    Recomp.HandleEvents(ctx, 34381508);
uint stackAddr = ctx.R13 - 8;
Memory.Write32(stackAddr + 0, ctx.R3);
Memory.Write32(stackAddr + 4, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(stackAddr, 2, true);
ctx.R13 -= 8;
ctx.R3 = 0x2;
Memory.Write32(ctx.R13, ctx.R3);
uint tmp3_0 = 0U;

                    ctx.N = (int)tmp3_0 < 0;
                    ctx.Z = tmp3_0 == 0;
                    ctx.R3 = tmp3_0;
Scheduler.Cycles += CPUTiming.JumpCycles(0x20CA060, true);
                    ctx.R14 = 0x20C9ED1;
                    Recomp.PushActiveCall(34381520);
                    Funcs.FUN_020CA060(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34381520))
                        return;
                }
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34381504, 1, true);
uint addr = ctx.R13;
ctx.R3 = Memory.Read32(addr + 0);
uint returnAddr = Memory.Read32(addr + 4);
Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
ctx.R13 += 8;
Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr, ((returnAddr & 1) != 0));
                if ((returnAddr & ~1U) != s3)
                {
// The throwing window is 34381510 through 34381521.
if ((returnAddr & ~1U) - 34381510u < 12u) { throw Recomp.JumpError("FUN_020C9EC4", 34381520u, returnAddr); }
uint linkLR = ctx.R14;
Recomp.IndirectJump(ctx, returnAddr);
Recomp.TailJump(ctx, linkLR, s3);
                }

ctx.WriteCPSR(ctx.CPSR & ~0x20U | (returnAddr & 1) << 5, 255);
            }
            /// <summary>
            /// Uses the same frame but stores 1 in the top stack word; its post-call point is
            /// 34381536.
            /// </summary>
            public static void FUN_020C9ED4(RecompContext ctx) {
Recomp.NoteEntry(34381524);
                uint s3 = ctx.R14 & ~1U;
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34381536))
                {
Scheduler.Cycles += CPUTiming.FetchCycles(34381504, 6, true);
Recomp.NoteBlock(ctx, 34381524);

if (Scheduler.Cycles >= Scheduler.NextEvent)
    Recomp.HandleEvents(ctx, 34381524);
uint stackAddr = ctx.R13 - 8;
Memory.Write32(stackAddr + 0, ctx.R3);
Memory.Write32(stackAddr + 4, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(stackAddr, 2, true);
ctx.R13 -= 8;
ctx.R3 = 0x1;
Memory.Write32(ctx.R13, ctx.R3);
uint tmp3_0 = 0U;

                    ctx.N = (int)tmp3_0 < 0;
                    ctx.Z = tmp3_0 == 0;
                    ctx.R3 = tmp3_0;
Scheduler.Cycles += CPUTiming.JumpCycles(0x20CA060, true);
                    ctx.R14 = 0x20C9EE1;
                    Recomp.PushActiveCall(34381536);
                    Funcs.FUN_020CA060(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34381536))
                        return;
                }
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34381536, 1, true);
uint addr = ctx.R13;
ctx.R3 = Memory.Read32(addr + 0);
uint returnAddr = Memory.Read32(addr + 4);
Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
ctx.R13 += 8;
Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr, ((returnAddr & 1) != 0));
                if ((returnAddr & ~1U) != s3)
                {
// The throwing window is 34381526 through 34381537.
if ((returnAddr & ~1U) - 34381526u < 12u) { throw Recomp.JumpError("FUN_020C9ED4", 34381536u, returnAddr); }
uint linkLR = ctx.R14;
Recomp.IndirectJump(ctx, returnAddr);
Recomp.TailJump(ctx, linkLR, s3);
                }

ctx.WriteCPSR(ctx.CPSR & ~0x20U | (returnAddr & 1) << 5, 255);
            }
            /// <summary>
            /// Looks up a table entry at index R0, calls FUN_020C98C8 with a value derived from
            /// that entry and the caller's R1, then calls FUN_020C9A54 with the entry's byte at
            /// offset 1.
            /// </summary>
            public static void FUN_020C9EE4(RecompContext ctx) {
Recomp.NoteEntry(34381540);
                uint s3 = ctx.R14 & ~1U;
                // Resume point 34381570 re-enters after FUN_020C98C8 at L0, and 34381578 re-enters
                // after FUN_020C9A54 at L1; they are checked in that order, and any other pending
                // value falls through to a full run from the start.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34381570))
                        goto L0;
                    if (Recomp.TakePendingResume(34381578))
                        goto L1;
                }
Scheduler.Cycles += CPUTiming.FetchCycles(34381536, 14, true) + CPUTiming.FetchCycles(34381568, 1, true);
Recomp.NoteBlock(ctx, 34381540);

if (Scheduler.Cycles >= Scheduler.NextEvent)
    Recomp.HandleEvents(ctx, 34381540);
// The four-word frame holds R3, R4, R5 and the return link from low to high address, and R13 drops
// by 16 after the stores.
uint stackAddr = ctx.R13 - 16;
Memory.Write32(stackAddr + 0, ctx.R3);
Memory.Write32(stackAddr + 4, ctx.R4);
Memory.Write32(stackAddr + 8, ctx.R5);
Memory.Write32(stackAddr + 12, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(stackAddr, 4, true);
ctx.R13 -= 16;
// Each constant load is charged a word-read cost at its own address although the value is assigned
// directly; R4 keeps 0x21AB498 for use after the first call.
Scheduler.Cycles += CPUTiming.ReadWordCycles(34381580);
ctx.R2 = 0x21AB490;
Scheduler.Cycles += CPUTiming.ReadWordCycles(34381584);
ctx.R4 = 0x21AB498;
// R3 becomes the word stored at 0x21AB494, which serves as the table base.
ctx.R3 = Loads.Word((uint)ctx.R2 + 0x4);
ctx.R2 = 0x6;
// R5 = base + R0*6, so R0 = 3 gives base + 18; both the product and the sum wrap modulo 2^32.
uint tmp6_0 = ((uint)ctx.R0 * (uint)ctx.R2);

                    ctx.R2 = tmp6_0;
uint tmp7_0 = ((uint)ctx.R3 + (uint)ctx.R2);

                    ctx.R5 = tmp7_0;
// R2 takes the byte at offset 1 of the entry and R3 the halfword at offset 4.
uint tmp8_0 = Memory.Read8((uint)ctx.R5 + 0x1);

                    ctx.R2 = tmp8_0;
uint tmp9_0 = Loads.Halfword((uint)ctx.R5 + 0x4);

                    ctx.R3 = tmp9_0;
ctx.R0 = ctx.R4;
// R1 = halfword + byte * caller's R1; for example, byte 4, R1 = 3 and halfword 0x100 give 0x10C. C
// is set when the 32-bit sum wraps, and V when it overflows as a signed add.
uint tmp11_0 = ((uint)ctx.R2 * (uint)ctx.R1);

uint tmp12_0 = (uint)(tmp11_0);

                    ctx.R1 = tmp12_0;
uint tmp14_0 = ((uint)ctx.R3 + (uint)ctx.R1);

bool tmp14_carryOut = tmp14_0 < (uint)ctx.R3;

uint tmp14Overflow = ((uint)ctx.R3 ^ tmp14_0) & ((uint)ctx.R1 ^ tmp14_0);
                    ctx.R1 = tmp14_0;
                    ctx.C = tmp14_carryOut;
                    ctx.V = (int)tmp14Overflow < 0;
// R2 is zeroed with N cleared and Z set, so FUN_020C98C8 receives R0 = 0x21AB498, R1 = that sum
// and R2 = 0.
uint tmp18_0 = 0U;

                    ctx.N = (int)tmp18_0 < 0;
                    ctx.Z = tmp18_0 == 0;
                    ctx.R2 = tmp18_0;
Scheduler.Cycles += CPUTiming.JumpCycles(0x20C98C8, true);
                    ctx.R14 = 0x20C9F03;
                    Recomp.PushActiveCall(34381570);
                    Funcs.FUN_020C98C8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34381570))
                        return;
// A resume after FUN_020C98C8 lands here, past the push and setup, so the code relies on R4, R5
// and R13 still holding what this routine set before the call.
L0:;
Scheduler.Cycles += CPUTiming.FetchCycles(34381568, 4, true);
// The entry's byte at offset 1 is read again through R5 because R2, which held it, was zeroed for
// the first call.
uint tmp22_0 = Memory.Read8((uint)ctx.R5 + 0x1);

                    ctx.R1 = tmp22_0;
// Adding zero copies R4 into R0 while setting flags: C and V always end up cleared, N and Z follow
// R4, and with R4 = 0x21AB498 all four are clear.
uint tmp23_0 = ((uint)ctx.R4 + 0U);

                    ctx.N = (int)tmp23_0 < 0;
                    ctx.Z = tmp23_0 == 0;
                    ctx.C = tmp23_0 < (uint)ctx.R4;
                    ctx.V = ((ctx.R4 ^ tmp23_0) & (0U ^ tmp23_0)) >> 31 > 0;
                    ctx.R0 = tmp23_0;
Scheduler.Cycles += CPUTiming.JumpCycles(0x20C9A54, true);
                    ctx.R14 = 0x20C9F0B;
                    Recomp.PushActiveCall(34381578);
                    Funcs.FUN_020C9A54(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34381578))
                        return;
// Resume point after FUN_020C9A54, from which only the pop remains.
L1:;
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34381568, 1, true);
uint addr = ctx.R13;
ctx.R3 = Memory.Read32(addr + 0);
// R4 and R5 are restored from the frame, which undoes their use as pointers inside this routine.
ctx.R4 = Memory.Read32(addr + 4);
ctx.R5 = Memory.Read32(addr + 8);
uint returnAddr = Memory.Read32(addr + 12);
Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
ctx.R13 += 16;
Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr, ((returnAddr & 1) != 0));
                if ((returnAddr & ~1U) != s3)
                {
// The window here is 46 wide, from 34381542 through 34381587; for example 34381560 gives 18 and
// throws.
if ((returnAddr & ~1U) - 34381542u < 46u) { throw Recomp.JumpError("FUN_020C9EE4", 34381578u, returnAddr); }
uint linkLR = ctx.R14;
Recomp.IndirectJump(ctx, returnAddr);
Recomp.TailJump(ctx, linkLR, s3);
                }

ctx.WriteCPSR(ctx.CPSR & ~0x20U | (returnAddr & 1) << 5, 255);
            }
            /// <summary>
            /// Follows the same steps as FUN_020C9EE4, except that the second call goes to
            /// FUN_020C9ACC and the resume points are 34381618 and 34381626.
            /// </summary>
            public static void FUN_020C9F14(RecompContext ctx) {
Recomp.NoteEntry(34381588);
                uint s3 = ctx.R14 & ~1U;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34381618))
                        goto L0;
                    if (Recomp.TakePendingResume(34381626))
                        goto L1;
                }
// The fetch cost of both runs is charged before events are checked.
Scheduler.Cycles += CPUTiming.FetchCycles(34381568, 6, true) + CPUTiming.FetchCycles(34381600, 9, true);
Recomp.NoteBlock(ctx, 34381588);

if (Scheduler.Cycles >= Scheduler.NextEvent)
    Recomp.HandleEvents(ctx, 34381588);
uint stackAddr = ctx.R13 - 16;
Memory.Write32(stackAddr + 0, ctx.R3);
Memory.Write32(stackAddr + 4, ctx.R4);
Memory.Write32(stackAddr + 8, ctx.R5);
Memory.Write32(stackAddr + 12, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(stackAddr, 4, true);
ctx.R13 -= 16;
// The constant loads are charged word reads at 34381628 and 34381632.
Scheduler.Cycles += CPUTiming.ReadWordCycles(34381628);
ctx.R2 = 0x21AB490;
Scheduler.Cycles += CPUTiming.ReadWordCycles(34381632);
ctx.R4 = 0x21AB498;
// The table base comes from the word at 0x21AB494, exactly as in FUN_020C9EE4.
ctx.R3 = Loads.Word((uint)ctx.R2 + 0x4);
ctx.R2 = 0x6;
uint tmp6_0 = ((uint)ctx.R0 * (uint)ctx.R2);

                    ctx.R2 = tmp6_0;
uint tmp7_0 = ((uint)ctx.R3 + (uint)ctx.R2);

                    ctx.R5 = tmp7_0;
uint tmp8_0 = Memory.Read8((uint)ctx.R5 + 0x1);

                    ctx.R2 = tmp8_0;
uint tmp9_0 = Loads.Halfword((uint)ctx.R5 + 0x4);

                    ctx.R3 = tmp9_0;
ctx.R0 = ctx.R4;
uint tmp11_0 = ((uint)ctx.R2 * (uint)ctx.R1);

uint tmp12_0 = (uint)(tmp11_0);

                    ctx.R1 = tmp12_0;
uint tmp14_0 = ((uint)ctx.R3 + (uint)ctx.R1);

bool tmp14_carryOut = tmp14_0 < (uint)ctx.R3;

uint tmp14Overflow = ((uint)ctx.R3 ^ tmp14_0) & ((uint)ctx.R1 ^ tmp14_0);
                    ctx.R1 = tmp14_0;
                    ctx.C = tmp14_carryOut;
                    ctx.V = (int)tmp14Overflow < 0;
uint tmp18_0 = 0U;

                    ctx.N = (int)tmp18_0 < 0;
                    ctx.Z = tmp18_0 == 0;
                    ctx.R2 = tmp18_0;
Scheduler.Cycles += CPUTiming.JumpCycles(0x20C98C8, true);
                    // With bit 0 cleared, 0x20C9F33 equals 34381618, the resume point that jumps
                    // to L0.
                    ctx.R14 = 0x20C9F33;
                    Recomp.PushActiveCall(34381618);
                    Funcs.FUN_020C98C8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34381618))
                        return;
// A resume at this point skips all setup, so R4 and R5 must still hold 0x21AB498 and the entry
// address.
L0:;
Scheduler.Cycles += CPUTiming.FetchCycles(34381600, 4, true);
uint tmp22_0 = Memory.Read8((uint)ctx.R5 + 0x1);

                    ctx.R1 = tmp22_0;
uint tmp23_0 = ((uint)ctx.R4 + 0U);

                    ctx.N = (int)tmp23_0 < 0;
                    ctx.Z = tmp23_0 == 0;
                    ctx.C = tmp23_0 < (uint)ctx.R4;
                    ctx.V = ((ctx.R4 ^ tmp23_0) & (0U ^ tmp23_0)) >> 31 > 0;
                    ctx.R0 = tmp23_0;
// This call is the only step that differs from FUN_020C9EE4, and its post-call point is 34381626.
Scheduler.Cycles += CPUTiming.JumpCycles(0x20C9ACC, true);
                    ctx.R14 = 0x20C9F3B;
                    Recomp.PushActiveCall(34381626);
                    Funcs.FUN_020C9ACC(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34381626))
                        return;
L1:;
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34381600, 1, true);
uint addr = ctx.R13;
ctx.R3 = Memory.Read32(addr + 0);
ctx.R4 = Memory.Read32(addr + 4);
ctx.R5 = Memory.Read32(addr + 8);
uint returnAddr = Memory.Read32(addr + 12);
Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
ctx.R13 += 16;
Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr, ((returnAddr & 1) != 0));
                if ((returnAddr & ~1U) != s3)
                {
// Targets from 34381590 through 34381635 throw JumpError; any other mismatched target is
// dispatched through IndirectJump and TailJump.
if ((returnAddr & ~1U) - 34381590u < 46u) { throw Recomp.JumpError("FUN_020C9F14", 34381626u, returnAddr); }
uint linkLR = ctx.R14;
Recomp.IndirectJump(ctx, returnAddr);
Recomp.TailJump(ctx, linkLR, s3);
                }

ctx.WriteCPSR(ctx.CPSR & ~0x20U | (returnAddr & 1) << 5, 255);
            }
}
    }
}
