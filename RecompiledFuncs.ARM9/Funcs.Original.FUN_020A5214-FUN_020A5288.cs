/*
 * Three ARM9 Thumb routines run here instruction by instruction on a RecompContext, with each
 * Thumb instruction shown in the comment above its C# form and its cost added to Scheduler.Cycles.
 * FUN_020A5214 and FUN_020A5288 choose between two callees by the sign of r1. They then check the
 * first word of the object that callee returns in r0, and either store the entry r2 into a field
 * reached through that object or hand off to FUN_020A5B64. FUN_020A5264 calls FUN_020A40B0 with r3
 * pointing at a zeroed stack word, then returns -1 on a zero result or copies a word reached
 * through that stack slot to the address given in r2. All three share one frame shape: a push of
 * r3-r5 and r14, labels at each point where execution can resume or branch, and pop epilogues that
 * compare the popped return address with the r14 seen on entry.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Diagnostics.CodeAnalysis;
using static NTRModern.ARM9.Memory;
namespace RecompiledFuncs.ARM9;
/// <summary>
/// Contains all of the recompiled ARM9 functions.
/// </summary>
public static partial class Funcs
{
    /// <summary>
    /// Contains the original recompiled functions.
    /// </summary>
    public static partial class Original
    {
        // FUN_020A5214
        public static void FUN_020A5214(RecompContext ctx)
        {
            // The entry r0 is kept in r5 as the object for the [r5+0x28] read and the FUN_020A5B64
            // call, r1 is a signed index, and r2 is kept in r4 as the value stored on the matched
            // paths. The result in r0 is 0 on those paths; on the fallback path it is whatever
            // FUN_020A5B64 leaves in r0.
            Recomp.NoteEntry(0x020A5214u);
            // Captured before any call overwrites r14. Each pop epilogue compares the popped
            // return address against it, with bit 0 (the Thumb flag) masked off both, to decide
            // whether this is a plain return to the caller.
            var __returnTag = ctx.R14 & ~1u;
            uint __returnAddress;
            if (Recomp.HasPendingResume)
            {
                // The first listed address that TakePendingResume accepts sends control straight
                // to its label, skipping the prologue. If none matches, execution starts from the
                // top.
                if (Recomp.TakePendingResume(0x020A5228u)) goto resume_20A5228;
                if (Recomp.TakePendingResume(0x020A522Au)) goto resume_20A522A;
                if (Recomp.TakePendingResume(0x020A522Eu)) goto resume_20A522E;
                if (Recomp.TakePendingResume(0x020A5242u)) goto resume_20A5242;
                if (Recomp.TakePendingResume(0x020A5248u)) goto resume_20A5248;
                if (Recomp.TakePendingResume(0x020A5250u)) goto resume_20A5250;
                if (Recomp.TakePendingResume(0x020A5252u)) goto resume_20A5252;
            }
            // 0x020A5214 push {r3, r4, r5, r14}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5200u, 5, true);
            Recomp.NoteBlock(ctx, 0x020A5214u);
            // Pending events are handled once the cycle count reaches Scheduler.NextEvent, before
            // the push touches memory.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A5214u);
            {
                var __sp = ctx.R13;
                // Full-descending push: the four words are written upward from sp-16, r3 lowest
                // and r14 at sp-4, the same order the pops read them back.
                var __addr = __sp - 16u;
                Write32(__addr, ctx.R3);
                Write32(__addr + 4u, ctx.R4);
                Write32(__addr + 8u, ctx.R5);
                Write32(__addr + 12u, ctx.R14);
                // The cycle saving that CPUTiming reports for four sequential word writes from
                // __addr is taken off the cost already charged.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 4, true);
                ctx.R13 = __sp - 16u;
            }
            // 0x020A5216 mov r5, r0
            ctx.R5 = ctx.R0;
            // 0x020A5218 mov r4, r2
            ctx.R4 = ctx.R2;
            // 0x020A521A cmp r1, #0
            {
                var __a = ctx.R1;
                var __b = 0u;
                var __r = unchecked(__a - __b);
                ctx.N = ((int)__r) < 0;
                ctx.Z = __r == 0;
                ctx.C = __a >= __b;
                // With b = 0 the two operands never differ in sign, so V is always false here. For
                // example, a = 0x80000000 gives a ^ b with bit 31 set but a ^ r = 0, so there is
                // no overflow.
                ctx.V = (((int)((__a ^ __b) & (__a ^ __r))) < 0);
            }
            // 0x020A521C blt 0x020A522A
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A522Au, true);
                goto resume_20A522A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5200u, 1, true) + CPUTiming.FetchCycles(0x020A5220u, 4, true);
            // 0x020A521E ldr r2, [r5, #0x28]
            ctx.R2 = Loads.Word(unchecked(ctx.R5 + 0x28u));
            // 0x020A5220 add r1, r2
            ctx.R1 = unchecked(ctx.R1 + ctx.R2);
            // 0x020A5222 subs r1, #1
            {
                var __a = ctx.R1;
                var __b = 1u;
                var __r = unchecked(__a - __b);
                ctx.N = ((int)__r) < 0;
                ctx.Z = __r == 0;
                ctx.C = __a >= __b;
                ctx.V = (((int)((__a ^ __b) & (__a ^ __r))) < 0);
                ctx.R1 = __r;
            }
            // 0x020A5224 bl 0x020B0034
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0034u, true);
            // The link value carries bit 0 set so a callee that returns through it stays in Thumb
            // state, while PushActiveCall records the same return point with bit 0 clear.
            ctx.R14 = 0x020A5229u;
            Recomp.PushActiveCall(0x020A5228u);
            Funcs.FUN_020B0034(ctx);
            Recomp.PopActiveCall();
            // While unwinding, the function leaves at once unless TryResumeAt accepts this call's
            // return point; in that case execution carries on at the label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5228u)) return;
        resume_20A5228:
            // 0x020A5228 b 0x020A522E
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5220u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A522Eu, true);
            goto resume_20A522E;
        // Reached on negative r1 with r0 and r1 still as they were on entry, or through a resume
        // or a popped return address equal to 0x020A522A.
        resume_20A522A:
            // 0x020A522A bl 0x020B0028
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5220u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0028u, true);
            ctx.R14 = 0x020A522Fu;
            Recomp.PushActiveCall(0x020A522Eu);
            Funcs.FUN_020B0028(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A522Eu)) return;
        // Both call paths meet here with the callee's result in r0. That result is read as a
        // pointer, and its first word selects one of three branches.
        resume_20A522E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5220u, 4, true);
            // 0x020A522E ldr r2, [r0]
            ctx.R2 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A5258u);
            // 0x020A5230 ldr r1, =0x08004000
            ctx.R1 = 0x08004000u;
            // 0x020A5232 cmp r2, r1
            {
                var __a = ctx.R2;
                var __b = ctx.R1;
                var __r = unchecked(__a - __b);
                // Only Z is updated by this compare because the beq reads nothing else; N keeps
                // the value left by the subs before the call.
                ctx.Z = __r == 0;
                ctx.C = __a >= __b;
                ctx.V = (((int)((__a ^ __b) & (__a ^ __r))) < 0);
            }
            // 0x020A5234 beq 0x020A5242
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5242u, true);
                goto resume_20A5242;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5220u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A525Cu);
            // 0x020A5236 ldr r1, =0x0A000080
            ctx.R1 = 0x0A000080u;
            // 0x020A5238 cmp r2, r1
            {
                var __a = ctx.R2;
                var __b = ctx.R1;
                var __r = unchecked(__a - __b);
                ctx.Z = __r == 0;
                ctx.C = __a >= __b;
                ctx.V = (((int)((__a ^ __b) & (__a ^ __r))) < 0);
            }
            // 0x020A523A bne 0x020A5248
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5248u, true);
                goto resume_20A5248;
            }
            // On the 0x0A000080 match, r0 becomes the word at offset 4 of the returned object, and
            // r4 (the entry r2) is stored at offset 0x24 of that target.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5220u, 2, true) + CPUTiming.FetchCycles(0x020A5240u, 1, true);
            // 0x020A523C ldr r0, [r0, #4]
            ctx.R0 = Loads.Word(unchecked(ctx.R0 + 4u));
            // 0x020A523E str r4, [r0, #0x24]
            Write32(unchecked(ctx.R0 + 0x24u), ctx.R4);
            // 0x020A5240 b 0x020A5252
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5252u, true);
            goto resume_20A5252;
        // Reached on the 0x08004000 match; it does the same pointer step as the 0x0A000080 case
        // but stores r4 at offset 0x4C.
        resume_20A5242:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5240u, 3, true);
            // 0x020A5242 ldr r0, [r0, #4]
            ctx.R0 = Loads.Word(unchecked(ctx.R0 + 4u));
            // 0x020A5244 str r4, [r0, #0x4c]
            Write32(unchecked(ctx.R0 + 0x4Cu), ctx.R4);
            // 0x020A5246 b 0x020A5252
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5252u, true);
            goto resume_20A5252;
        // Fallback when the first word matches neither constant. FUN_020A5B64 gets the entry r0
        // back in r0 and a fixed address in r1, and its r0 becomes this function's result because
        // the pop below leaves r0 untouched.
        resume_20A5248:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5240u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A5260u);
            // 0x020A5248 ldr r1, =0x02108CFE
            ctx.R1 = 0x02108CFEu;
            // 0x020A524A adds r0, r5, #0
            {
                // Adding 0 copies r5 to r0 and sets N and Z from it. C and V always come out
                // false, since r cannot be below a and the operand signs cannot both differ from
                // r.
                var __a = ctx.R5;
                var __b = 0u;
                var __r = unchecked(__a + __b);
                ctx.N = ((int)__r) < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __a;
                ctx.V = (((int)((__a ^ __r) & (__b ^ __r))) < 0);
                ctx.R0 = __r;
            }
            // 0x020A524C bl 0x020A5B64
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B64u, true);
            ctx.R14 = 0x020A5251u;
            Recomp.PushActiveCall(0x020A5250u);
            Funcs.FUN_020A5B64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5250u)) return;
        resume_20A5250:
            // 0x020A5250 pop {r3, r4, r5, r15}
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A5240u, 1, true);
            {
                // The pop reads the four words written by the push in the same order; the last
                // word becomes the return address rather than a register.
                var __addr = ctx.R13;
                ctx.R3 = Read32(__addr);
                ctx.R4 = Read32(__addr + 4u);
                ctx.R5 = Read32(__addr + 8u);
                __returnAddress = Read32(__addr + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 4, false);
                ctx.R13 = __addr + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__returnAddress, (__returnAddress & 1) != 0);
                // A popped address equal to the entry tag means a normal return. Anything else is
                // treated as a jump: addresses that have a label in this function go there
                // directly.
                if ((__returnAddress & ~1u) != __returnTag)
                {
                    switch (__returnAddress & ~1u)
                    {
                        case 0x020A522Au:
                            goto resume_20A522A;
                        case 0x020A522Eu:
                            goto resume_20A522E;
                        case 0x020A5242u:
                            goto resume_20A5242;
                        case 0x020A5248u:
                            goto resume_20A5248;
                        case 0x020A5252u:
                            goto resume_20A5252;
                    }
                    // The unsigned subtraction makes this a single range test. 0x020A5216 + 0x4E =
                    // 0x020A5264, so addresses from 0x020A5216 to 0x020A5263 with no label throw,
                    // and addresses below 0x020A5216 wrap to large values and fail the test.
                    if (((__returnAddress & ~1u) - 0x020A5216u) < 0x4Eu)
                        throw Recomp.JumpError("FUN_020A5214", 0x020A5250u, __returnAddress);
                    var __previousReturnAddress = ctx.R14;
                    // For an address outside this function, control goes through IndirectJump to
                    // the popped address, and TailJump is then given the r14 read just before it
                    // together with the entry tag.
                    Recomp.IndirectJump(ctx, __returnAddress);
                    Recomp.TailJump(ctx, __previousReturnAddress, __returnTag);
                }
                // Clears CPSR bit 5, the Thumb state bit, then sets it from bit 0 of the popped
                // return address.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__returnAddress & 0x1u) << 5, 0xFF);
                return;
            }
        // The loop lets a popped return address of 0x020A5252 re-run this same block through
        // continue, since the label sits inside code that a goto cannot target from within.
        resume_20A5252:
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A5240u, 2, true);
                // 0x020A5252 movs r0, #0
                {
                    // movs sets N and Z from the constant 0, giving N false and Z true; C and V
                    // keep their earlier values.
                    var __r = 0u;
                    ctx.N = ((int)__r) < 0;
                    ctx.Z = __r == 0;
                    ctx.R0 = __r;
                }
                // 0x020A5254 pop {r3, r4, r5, r15}
                var __addr = ctx.R13;
                ctx.R3 = Read32(__addr);
                ctx.R4 = Read32(__addr + 4u);
                ctx.R5 = Read32(__addr + 8u);
                __returnAddress = Read32(__addr + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 4, false);
                ctx.R13 = __addr + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__returnAddress, (__returnAddress & 1) != 0);
                if ((__returnAddress & ~1u) != __returnTag)
                {
                    switch (__returnAddress & ~1u)
                    {
                        case 0x020A522Au:
                            goto resume_20A522A;
                        case 0x020A522Eu:
                            goto resume_20A522E;
                        case 0x020A5242u:
                            goto resume_20A5242;
                        case 0x020A5248u:
                            goto resume_20A5248;
                        case 0x020A5252u:
                            // A popped address pointing back at this block repeats it with the
                            // already-advanced stack pointer.
                            continue;
                    }
                    if (((__returnAddress & ~1u) - 0x020A5216u) < 0x4Eu)
                        throw Recomp.JumpError("FUN_020A5214", 0x020A5254u, __returnAddress);
                    var __previousReturnAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, __returnAddress);
                    Recomp.TailJump(ctx, __previousReturnAddress, __returnTag);
                }
                // Reached on a normal return, or after IndirectJump and TailJump when the address
                // lies outside the function.
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__returnAddress & 0x1u) << 5, 0xFF);
        }
        // FUN_020A5264
        public static void FUN_020A5264(RecompContext ctx)
        {
            // The entry r2 is kept in r5 as a destination address. The result in r0 is -1 when
            // FUN_020A40B0 returns 0, and otherwise r4, which was set to 0 before the call.
            Recomp.NoteEntry(0x020A5264u);
            var __returnTag = ctx.R14 & ~1u;
            uint __returnAddress;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020A5276u)) goto resume_20A5276;
                if (Recomp.TakePendingResume(0x020A527Eu)) goto resume_20A527E;
            }
            // 0x020A5264 push {r3, r4, r5, r14}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5260u, 9, true);
            Recomp.NoteBlock(ctx, 0x020A5264u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A5264u);
            {
                var __sp = ctx.R13;
                var __addr = __sp - 16u;
                Write32(__addr, ctx.R3);
                Write32(__addr + 4u, ctx.R4);
                Write32(__addr + 8u, ctx.R5);
                Write32(__addr + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 4, true);
                ctx.R13 = __sp - 16u;
            }
            // 0x020A5266 adds r5, r2, #0
            {
                var __a = ctx.R2;
                var __b = 0u;
                var __r = unchecked(__a + __b);
                // Only V is updated by this adds, and with b = 0 it is always false; N, Z and C
                // keep their earlier values.
                ctx.V = (((int)((__a ^ __r) & (__b ^ __r))) < 0);
                ctx.R5 = __r;
            }
            // 0x020A5268 movs r2, #2
            ctx.R2 = 2u;
            // 0x020A526A movs r4, #0
            ctx.R4 = 0u;
            // 0x020A526C lsls r2, r2, #0xa
            {
                var __r = ctx.R2 << 10;
                ctx.N = ((int)__r) < 0;
                ctx.Z = __r == 0;
                // C takes bit 22 of the source, the last bit shifted out by a shift of 10. For r2
                // = 2, r2 becomes 2 << 10 = 0x800 (2048) and C is clear.
                ctx.C = (ctx.R2 & 0x400000u) != 0;
                ctx.R2 = __r;
            }
            // 0x020A526E add r3, r13, #0
            ctx.R3 = ctx.R13;
            // 0x020A5270 str r4, [r13]
            Write32(ctx.R13, ctx.R4);
            // 0x020A5272 bl 0x020A40B0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A40B0u, true);
            // At this call r0 and r1 are still the entry values, r2 is 0x800, and r3 points at the
            // lowest pushed word, which was just zeroed. The success path later reads a pointer
            // back from that slot.
            ctx.R14 = 0x020A5277u;
            Recomp.PushActiveCall(0x020A5276u);
            Funcs.FUN_020A40B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5276u)) return;
        resume_20A5276:
            // 0x020A5276 cmp r0, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5260u, 2, true);
            {
                var __r = ctx.R0;
                // Only Z is needed by the bne, so it is the only flag updated.
                ctx.Z = __r == 0;
            }
            // 0x020A5278 bne 0x020A527E
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A527Eu, true);
                goto resume_20A527E;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A5260u, 2, true);
            // 0x020A527A subs r0, r4, #1
            {
                // Failure path when FUN_020A40B0 returns 0. Since r4 was set to 0 before the call,
                // unless the callee changed it, r0 = 0 - 1 = 0xFFFFFFFF (-1), with N set and C and
                // V clear.
                var __a = ctx.R4;
                var __b = 1u;
                var __r = unchecked(__a - __b);
                ctx.N = ((int)__r) < 0;
                ctx.Z = __r == 0;
                ctx.C = __a >= __b;
                ctx.V = (((int)((__a ^ __b) & (__a ^ __r))) < 0);
                ctx.R0 = __r;
            }
            // 0x020A527C pop {r3, r4, r5, r15}
            {
                var __addr = ctx.R13;
                ctx.R3 = Read32(__addr);
                ctx.R4 = Read32(__addr + 4u);
                ctx.R5 = Read32(__addr + 8u);
                __returnAddress = Read32(__addr + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 4, false);
                ctx.R13 = __addr + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__returnAddress, (__returnAddress & 1) != 0);
                if ((__returnAddress & ~1u) != __returnTag)
                {
                    // 0x020A527E is the only label in this function that a popped address can
                    // target.
                    if ((__returnAddress & ~1u) == 0x020A527Eu) goto resume_20A527E;
                    // 0x020A5266 + 0x22 = 0x020A5288, the next function's entry, so any other
                    // address in 0x020A5266-0x020A5287 throws.
                    if (((__returnAddress & ~1u) - 0x020A5266u) < 0x22u)
                        throw Recomp.JumpError("FUN_020A5264", 0x020A527Cu, __returnAddress);
                    var __previousReturnAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, __returnAddress);
                    Recomp.TailJump(ctx, __previousReturnAddress, __returnTag);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__returnAddress & 0x1u) << 5, 0xFF);
                return;
            }
        resume_20A527E:
            while (true)
            {
                // Success path: the stack word whose address went to the callee in r3 is read as a
                // pointer, the word at offset 4 of it is stored at the entry r2 address kept in
                // r5, and r4 is returned.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A5260u, 1, true) + CPUTiming.FetchCycles(0x020A5280u, 4, true);
                // 0x020A527E ldr r0, [r13]
                ctx.R0 = Loads.Word(ctx.R13);
                // 0x020A5280 ldr r0, [r0, #4]
                ctx.R0 = Loads.Word(unchecked(ctx.R0 + 4u));
                // 0x020A5282 str r0, [r5]
                Write32(ctx.R5, ctx.R0);
                // 0x020A5284 adds r0, r4, #0
                {
                    var __a = ctx.R4;
                    var __b = 0u;
                    var __r = unchecked(__a + __b);
                    ctx.N = ((int)__r) < 0;
                    ctx.Z = __r == 0;
                    ctx.C = __r < __a;
                    ctx.V = (((int)((__a ^ __r) & (__b ^ __r))) < 0);
                    ctx.R0 = __r;
                }
                // 0x020A5286 pop {r3, r4, r5, r15}
                var __addr = ctx.R13;
                ctx.R3 = Read32(__addr);
                ctx.R4 = Read32(__addr + 4u);
                ctx.R5 = Read32(__addr + 8u);
                __returnAddress = Read32(__addr + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 4, false);
                ctx.R13 = __addr + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__returnAddress, (__returnAddress & 1) != 0);
                if ((__returnAddress & ~1u) != __returnTag)
                {
                    // A popped address of 0x020A527E re-runs this block within the loop.
                    if ((__returnAddress & ~1u) == 0x020A527Eu) continue;
                    if (((__returnAddress & ~1u) - 0x020A5266u) < 0x22u)
                        throw Recomp.JumpError("FUN_020A5264", 0x020A5286u, __returnAddress);
                    var __previousReturnAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, __returnAddress);
                    Recomp.TailJump(ctx, __previousReturnAddress, __returnTag);
                }
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__returnAddress & 0x1u) << 5, 0xFF);
        }
        // FUN_020A5288
        public static void FUN_020A5288(RecompContext ctx)
        {
            // Same structure as FUN_020A5214 with one tag check instead of two. The entry r0 goes
            // to r5, a signed r1 picks the callee, and the entry r2 goes to r4. The function
            // returns 0 after a store at offset 0x20, or otherwise returns the r0 left by
            // FUN_020A5B64.
            Recomp.NoteEntry(0x020A5288u);
            var __returnTag = ctx.R14 & ~1u;
            uint __returnAddress;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020A529Cu)) goto resume_20A529C;
                if (Recomp.TakePendingResume(0x020A529Eu)) goto resume_20A529E;
                if (Recomp.TakePendingResume(0x020A52A2u)) goto resume_20A52A2;
                if (Recomp.TakePendingResume(0x020A52B2u)) goto resume_20A52B2;
                if (Recomp.TakePendingResume(0x020A52B4u)) goto resume_20A52B4;
            }
            // 0x020A5288 push {r3, r4, r5, r14}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5280u, 5, true);
            Recomp.NoteBlock(ctx, 0x020A5288u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A5288u);
            {
                var __sp = ctx.R13;
                var __addr = __sp - 16u;
                Write32(__addr, ctx.R3);
                Write32(__addr + 4u, ctx.R4);
                Write32(__addr + 8u, ctx.R5);
                Write32(__addr + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 4, true);
                ctx.R13 = __sp - 16u;
            }
            // 0x020A528A mov r5, r0
            ctx.R5 = ctx.R0;
            // 0x020A528C mov r4, r2
            ctx.R4 = ctx.R2;
            // 0x020A528E cmp r1, #0
            {
                var __a = ctx.R1;
                var __b = 0u;
                var __r = unchecked(__a - __b);
                ctx.N = ((int)__r) < 0;
                ctx.Z = __r == 0;
                ctx.C = __a >= __b;
                ctx.V = (((int)((__a ^ __b) & (__a ^ __r))) < 0);
            }
            // 0x020A5290 blt 0x020A529E
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A529Eu, true);
                goto resume_20A529E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5280u, 5, true);
            // 0x020A5292 ldr r2, [r5, #0x28]
            ctx.R2 = Loads.Word(unchecked(ctx.R5 + 0x28u));
            // 0x020A5294 add r1, r2
            ctx.R1 = unchecked(ctx.R1 + ctx.R2);
            // 0x020A5296 subs r1, #1
            {
                var __a = ctx.R1;
                var __b = 1u;
                var __r = unchecked(__a - __b);
                ctx.N = ((int)__r) < 0;
                ctx.Z = __r == 0;
                ctx.C = __a >= __b;
                ctx.V = (((int)((__a ^ __b) & (__a ^ __r))) < 0);
                ctx.R1 = __r;
            }
            // 0x020A5298 bl 0x020B0034
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0034u, true);
            ctx.R14 = 0x020A529Du;
            Recomp.PushActiveCall(0x020A529Cu);
            Funcs.FUN_020B0034(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A529Cu)) return;
        resume_20A529C:
            // 0x020A529C b 0x020A52A2
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5280u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A52A2u, true);
            goto resume_20A52A2;
        // Reached for negative r1 with r0 and r1 as on entry, or through a resume or a popped
        // return address of 0x020A529E.
        resume_20A529E:
            // 0x020A529E bl 0x020B0028
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5280u, 1, true) + CPUTiming.FetchCycles(0x020A52A0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0028u, true);
            ctx.R14 = 0x020A52A3u;
            Recomp.PushActiveCall(0x020A52A2u);
            Funcs.FUN_020B0028(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A52A2u)) return;
        // Both callees' results arrive here in r0, whose first word is compared with a single
        // constant.
        resume_20A52A2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A52A0u, 4, true);
            // 0x020A52A2 ldr r2, [r0]
            ctx.R2 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A52BCu);
            // 0x020A52A4 ldr r1, =0x0A008000
            ctx.R1 = 0x0A008000u;
            // 0x020A52A6 cmp r2, r1
            {
                var __a = ctx.R2;
                var __b = ctx.R1;
                var __r = unchecked(__a - __b);
                // Only Z, C and V are written; the beq reads just Z.
                ctx.Z = __r == 0;
                ctx.C = __a >= __b;
                ctx.V = (((int)((__a ^ __b) & (__a ^ __r))) < 0);
            }
            // 0x020A52A8 beq 0x020A52B4
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A52B4u, true);
                goto resume_20A52B4;
            }
            // No match: the entry r0 is restored from r5, a fixed address is placed in r1, and
            // FUN_020A5B64 supplies the result.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A52A0u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A52C0u);
            // 0x020A52AA ldr r1, =0x02108D12
            ctx.R1 = 0x02108D12u;
            // 0x020A52AC adds r0, r5, #0
            {
                var __a = ctx.R5;
                var __b = 0u;
                var __r = unchecked(__a + __b);
                ctx.N = ((int)__r) < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __a;
                ctx.V = (((int)((__a ^ __r) & (__b ^ __r))) < 0);
                ctx.R0 = __r;
            }
            // 0x020A52AE bl 0x020A5B64
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B64u, true);
            ctx.R14 = 0x020A52B3u;
            Recomp.PushActiveCall(0x020A52B2u);
            Funcs.FUN_020A5B64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A52B2u)) return;
        resume_20A52B2:
            // 0x020A52B2 pop {r3, r4, r5, r15}
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A52A0u, 1, true);
            {
                // The epilogue after FUN_020A5B64 keeps that callee's r0 as the return value.
                var __addr = ctx.R13;
                ctx.R3 = Read32(__addr);
                ctx.R4 = Read32(__addr + 4u);
                ctx.R5 = Read32(__addr + 8u);
                __returnAddress = Read32(__addr + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 4, false);
                ctx.R13 = __addr + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__returnAddress, (__returnAddress & 1) != 0);
                if ((__returnAddress & ~1u) != __returnTag)
                {
                    switch (__returnAddress & ~1u)
                    {
                        case 0x020A529Eu:
                            goto resume_20A529E;
                        case 0x020A52A2u:
                            goto resume_20A52A2;
                        case 0x020A52B4u:
                            goto resume_20A52B4;
                    }
                    // 0x020A528A + 0x3A = 0x020A52C4, so addresses from 0x020A528A to 0x020A52C3
                    // with no label throw, including the two words read as constants at 0x020A52BC
                    // and 0x020A52C0.
                    if (((__returnAddress & ~1u) - 0x020A528Au) < 0x3Au)
                        throw Recomp.JumpError("FUN_020A5288", 0x020A52B2u, __returnAddress);
                    var __previousReturnAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, __returnAddress);
                    Recomp.TailJump(ctx, __previousReturnAddress, __returnTag);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__returnAddress & 0x1u) << 5, 0xFF);
                return;
            }
        resume_20A52B4:
            while (true)
            {
                // Match path: r0 becomes the word at offset 4 of the returned object, r4 (the
                // entry r2) is stored at offset 0x20 of it, and 0 is returned.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A52A0u, 4, true);
                // 0x020A52B4 ldr r0, [r0, #4]
                ctx.R0 = Loads.Word(unchecked(ctx.R0 + 4u));
                // 0x020A52B6 str r4, [r0, #0x20]
                Write32(unchecked(ctx.R0 + 0x20u), ctx.R4);
                // 0x020A52B8 movs r0, #0
                {
                    // N is false and Z is true after this; C and V are left as they were.
                    var __r = 0u;
                    ctx.N = ((int)__r) < 0;
                    ctx.Z = __r == 0;
                    ctx.R0 = __r;
                }
                // 0x020A52BA pop {r3, r4, r5, r15}
                var __addr = ctx.R13;
                ctx.R3 = Read32(__addr);
                ctx.R4 = Read32(__addr + 4u);
                ctx.R5 = Read32(__addr + 8u);
                __returnAddress = Read32(__addr + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 4, false);
                ctx.R13 = __addr + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__returnAddress, (__returnAddress & 1) != 0);
                if ((__returnAddress & ~1u) != __returnTag)
                {
                    switch (__returnAddress & ~1u)
                    {
                        case 0x020A529Eu:
                            goto resume_20A529E;
                        case 0x020A52A2u:
                            goto resume_20A52A2;
                        case 0x020A52B4u:
                            // A popped address naming this block repeats the store and the pop
                            // inside the loop.
                            continue;
                    }
                    if (((__returnAddress & ~1u) - 0x020A528Au) < 0x3Au)
                        throw Recomp.JumpError("FUN_020A5288", 0x020A52BAu, __returnAddress);
                    var __previousReturnAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, __returnAddress);
                    Recomp.TailJump(ctx, __previousReturnAddress, __returnTag);
                }
                break;
            }
            // The Thumb bit in the CPSR follows bit 0 of the popped return address; for example, a
            // return address ending in 1 keeps the CPU in Thumb state.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__returnAddress & 0x1u) << 5, 0xFF);
        }
    }
}
