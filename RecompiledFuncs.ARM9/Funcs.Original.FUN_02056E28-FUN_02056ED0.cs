/*
 * Emulates eight short Thumb routines of an ARM9 program against a shared register context (ctx),
 * the Memory bus and the Scheduler cycle counter. Every routine adds fetch and access cycles to
 * Scheduler.Cycles and lets HandleEvents run once the count reaches Scheduler.NextEvent, then
 * applies its instructions to ctx registers, flags and memory. Routines that call another function
 * save registers on the emulated stack and bracket the call with PushActiveCall and PopActiveCall.
 * A pending resume lets such a routine be re-entered just after its call. On exit every routine
 * compares its target with the caller's return address and then returns, throws JumpError for a
 * target inside its own body, or hands control to IndirectJump and TailJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using NTRModern.ARM9;

using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

// NOTE: This class is split into multiple parts to make it easier for IDEs to work with.
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Saves r3 and lr, calls FUN_020A532C, then returns 0 in r0 with N clear and Z set,
        /// discarding whatever the callee left in r0.
        /// </summary>
        public static void FUN_02056E28(RecompContext ctx)
        {
            NoteEntry(0x02056e28);
            uint returnAddress = ctx.R14 & ~1u; // Remove thumb bit.
            // When a pending resume for 0x02056e2e (the address just past the call) is taken, the
            // prologue and call are skipped and execution continues at the movs. That path relies
            // on the stack frame pushed by the earlier run still being in place for the pop below.
            if ((!HasPendingResume || !TakePendingResume(0x02056e2e)))
            {
                // Capstone: push {r3, lr}
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02056e20, 3, thumb: true);
                NoteBlock(ctx, 0x02056e28);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x02056e28);
                }
                uint oldSp1 = ctx.R13;
                uint addr1 = oldSp1 - 8;
                // The frame is r3 at sp-8 and lr at sp-4, which is the same order the pop below
                // reads them back, so the two must stay in step.
                Memory.Write32(addr1, ctx.R3);
                Memory.Write32(addr1 + 4, ctx.R14);
                // The two word writes are sequential, so the saving that SequentialSaving reports
                // is subtracted from the cycles already charged.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr1, 2, true);
                ctx.R13 = oldSp1 - 8;
                // Capstone: bl #0x20a532c
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a532c, thumb: true);
                // NOTE: Set the return address first in case this function is recursive.
                ctx.R14 = 0x02056e2f;
                // The call site is recorded for as long as the callee runs and is removed once it
                // returns, before the unwind check looks at it.
                PushActiveCall(0x02056e2e);
                Funcs.FUN_020A532C(ctx);
                PopActiveCall();
                // If the callee is unwinding and the unwind does not target this call site, the
                // routine returns at once, leaving r0 and the pushed frame as they are.
                if (IsUnwinding && (!TryResumeAt(0x02056e2e)))
                {
                    return;
                }
            }
            // Capstone: movs r0, #0
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02056e20, 2, thumb: true);
            uint aluResult1 = 0u;
            // For the constant 0, N is false and Z is true. C and V are not assigned, so they keep
            // their previous values.
            ctx.N = (int)aluResult1 < 0;
            ctx.Z = aluResult1 == 0;
            ctx.R0 = aluResult1;
            // Capstone: pop {r3, pc}
            uint oldSp2 = ctx.R13;
            uint addr2 = oldSp2 + 0;
            ctx.R3 = Memory.Read32(addr2);
            // The word at sp+4 is the lr saved by the push, and it becomes the branch target.
            uint popPC = Memory.Read32(addr2 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 2, false);
            ctx.R13 = oldSp2 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(popPC, (popPC & 1u) != 0);
            // A popped target equal to the caller's return address (Thumb bit ignored) is a plain
            // return and skips the dispatch below.
            if ((popPC & ~1u) != returnAddress)
            {
                uint switchValue1 = popPC & ~1u;
                // The unsigned subtraction folds a two-sided range check into one compare. Targets
                // from 0x2056e2a to 0x2056e31 land in this routine's body and throw. For example,
                // 0x02056e2c gives 2, which is below 8. A target below 0x2056e2a wraps to a huge
                // value and fails the test.
                if ((uint)(switchValue1 - 0x2056e2a) < 8u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02056E28", 0x2056e30, popPC);
                }
                else
                {
                    // Any other target is run through IndirectJump. TailJump then gets lr as it
                    // was before that jump, together with the caller's return address.
                    uint oldLR = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, popPC);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, oldLR, returnAddress);
                }
            }
            // Copies bit 0 of the return address into CPSR bit 5 (mask 0x20), so the Thumb state
            // after return follows the low bit of the return address. With the return address =
            // 0x02056e2f, bit 0 is 1 and bit 5 is set. An even return address clears it.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((popPC & 1u) << 5), 0xff);
        }


        /// <summary>
        /// Same shape as FUN_02056E28 but returns 1 in r0. It saves r3 and lr, calls FUN_020A532C
        /// and discards the callee's r0.
        /// </summary>
        public static void FUN_02056E34(RecompContext ctx)
        {
            NoteEntry(0x02056e34);
            uint returnAddress = ctx.R14 & ~1u; // Remove thumb bit.
            // Taking a pending resume at 0x02056e3a skips the push and call, so the pop later
            // reads a frame pushed by the earlier run.
            if ((!HasPendingResume || !TakePendingResume(0x02056e3a)))
            {
                // Capstone: push {r3, lr}
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02056e20, 3, thumb: true);
                NoteBlock(ctx, 0x02056e34);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x02056e34);
                }
                uint oldSp1 = ctx.R13;
                uint addr1 = oldSp1 - 8;
                Memory.Write32(addr1, ctx.R3);
                // lr is stored above r3, matching the pop order r3 then pc.
                Memory.Write32(addr1 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr1, 2, true);
                ctx.R13 = oldSp1 - 8;
                // Capstone: bl #0x20a532c
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a532c, thumb: true);
                // NOTE: Set the return address first in case this function is recursive.
                ctx.R14 = 0x02056e3b;
                PushActiveCall(0x02056e3a);
                Funcs.FUN_020A532C(ctx);
                PopActiveCall();
                // An unwind aimed elsewhere leaves this routine immediately with its stack frame
                // still pushed.
                if (IsUnwinding && (!TryResumeAt(0x02056e3a)))
                {
                    return;
                }
            }
            // Capstone: movs r0, #1
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02056e20, 2, thumb: true);
            // For the constant 1, both N and Z come out false. C and V keep their earlier values.
            uint aluResult1 = 1u;
            ctx.N = (int)aluResult1 < 0;
            ctx.Z = aluResult1 == 0;
            ctx.R0 = aluResult1;
            // Capstone: pop {r3, pc}
            uint oldSp2 = ctx.R13;
            uint addr2 = oldSp2 + 0;
            ctx.R3 = Memory.Read32(addr2);
            uint popPC = Memory.Read32(addr2 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 2, false);
            ctx.R13 = oldSp2 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(popPC, (popPC & 1u) != 0);
            if ((popPC & ~1u) != returnAddress)
            {
                uint switchValue1 = popPC & ~1u;
                // Targets 0x2056e36 through 0x2056e3d fall inside this routine and throw
                // JumpError. Lower addresses wrap around and take the IndirectJump path.
                if ((uint)(switchValue1 - 0x2056e36) < 8u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02056E34", 0x2056e3c, popPC);
                }
                else
                {
                    uint oldLR = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, popPC);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, oldLR, returnAddress);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((popPC & 1u) << 5), 0xff);
        }


        /// <summary>
        /// Leaf routine that copies three consecutive halfwords from the address in r1 to the
        /// address in r0. It clobbers r1 and r2, leaves r0 unchanged and returns straight through
        /// lr without touching the stack.
        /// </summary>
        public static void FUN_02056E40(RecompContext ctx)
        {
            NoteEntry(0x02056e40);
            uint returnAddress = ctx.R14 & ~1u; // Remove thumb bit.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02056e40, 7, thumb: true);
            NoteBlock(ctx, 0x02056e40);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x02056e40);
            }
            // Capstone: ldrh r2, [r1]
            ctx.R2 = Loads.Halfword(ctx.R1 + 0);
            // The first halfword is stored before r2 is reloaded, because r2 is reused as the only
            // scratch register for the first two values.
            Memory.Write16(ctx.R0, (ushort)ctx.R2);
            // Capstone: ldrh r2, [r1, #2]
            ctx.R2 = Loads.Halfword(ctx.R1 + 2);
            // Capstone: ldrh r1, [r1, #4]
            ctx.R1 = Loads.Halfword(ctx.R1 + 4);
            // By now r1 holds the third halfword rather than the source address, so both remaining
            // stores are addressed from r0 alone.
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R2);
            Memory.Write16(ctx.R0 + 4, (ushort)ctx.R1);
            // With no stack frame, the branch target is lr itself. The comparison below therefore
            // differs only when lr's value without its Thumb bit differs from returnAddress.
            uint popPC = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(popPC, (popPC & 1u) != 0);
            if ((popPC & ~1u) != returnAddress)
            {
                uint switchValue1 = popPC & ~1u;
                // The range check covers 12 bytes, so targets 0x2056e42 through 0x2056e4d throw
                // JumpError.
                if ((uint)(switchValue1 - 0x2056e42) < 0xCu)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02056E40", 0x2056e4c, popPC);
                }
                else
                {
                    uint oldLR = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, popPC);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, oldLR, returnAddress);
                }
            }
            // This reads ctx.R14 instead of popPC. On the plain-return path the two hold the same
            // value.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xff);
        }


        /// <summary>
        /// Leaf routine that copies two halfwords from [r1] and [r1+2] to [r0] and [r0+2]. It uses
        /// register offsets in r2 and leaves r1 holding the second sign-extended value.
        /// </summary>
        public static void FUN_02056E50(RecompContext ctx)
        {
            NoteEntry(0x02056e50);
            uint returnAddress = ctx.R14 & ~1u; // Remove thumb bit.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02056e40, 7, thumb: true);
            NoteBlock(ctx, 0x02056e50);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x02056e50);
            }
            // Capstone: movs r2, #0
            uint immediate1 = 0u;
            // Capstone: ldrsh r2, [r1, r2]
            ctx.R2 = immediate1;
            // The load sign-extends and the store truncates back to 16 bits, so the copied bits
            // are unchanged. For example, 0xFFFE loads as 0xFFFFFFFE and is stored as 0xFFFE.
            ctx.R2 = Loads.SignedHalfword(ctx.R1 + ctx.R2);
            Memory.Write16(ctx.R0, (ushort)ctx.R2);
            // Capstone: movs r2, #2
            uint aluResult1 = 2u;
            // Only movs with the immediate updates N and Z here, both false for 2. The earlier
            // move of 0 into r2 left the flags alone.
            ctx.N = (int)aluResult1 < 0;
            ctx.Z = aluResult1 == 0;
            ctx.R2 = aluResult1;
            // Capstone: ldrsh r1, [r1, r2]
            ctx.R1 = Loads.SignedHalfword(ctx.R1 + ctx.R2);
            // The second load has already used r1 as its base before overwriting it, so the source
            // address is gone from this point on.
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            uint popPC = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(popPC, (popPC & 1u) != 0);
            if ((popPC & ~1u) != returnAddress)
            {
                uint switchValue1 = popPC & ~1u;
                // Targets 0x2056e52 through 0x2056e5d count as inside this routine and raise
                // JumpError.
                if ((uint)(switchValue1 - 0x2056e52) < 0xCu)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02056E50", 0x2056e5c, popPC);
                }
                else
                {
                    uint oldLR = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, popPC);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, oldLR, returnAddress);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xff);
        }


        /// <summary>
        /// Sets up a structure at r0. It stores a literal word at offset 0 and calls FUN_0202DFB8
        /// with r0+4. It then writes 0xFFFFFFFF at +0xA4, replaces the word at offset 0 with a
        /// second literal, stores the incoming r1 at +0xA8, and returns the structure address in
        /// r0.
        /// </summary>
        public static void FUN_02056E60(RecompContext ctx)
        {
            NoteEntry(0x02056e60);
            uint returnAddress = ctx.R14 & ~1u; // Remove thumb bit.
            // A resume taken at 0x02056e70 skips straight to the code after FUN_0202DFB8. It
            // depends on r4 and r5 already holding the saved argument and structure pointer.
            if ((!HasPendingResume || !TakePendingResume(0x02056e70)))
            {
                // Capstone: push {r3, r4, r5, lr}
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02056e60, 8, thumb: true);
                NoteBlock(ctx, 0x02056e60);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x02056e60);
                }
                uint oldSp1 = ctx.R13;
                // Four words are pushed: r3, r4, r5 and lr at sp-16 through sp-4. The pop reads
                // them back in that order and restores sp by 16.
                uint addr1 = oldSp1 - 16;
                Memory.Write32(addr1, ctx.R3);
                Memory.Write32(addr1 + 4, ctx.R4);
                Memory.Write32(addr1 + 8, ctx.R5);
                Memory.Write32(addr1 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr1, 4, true);
                ctx.R13 = oldSp1 - 16;
                // Capstone: mov r5, r0
                ctx.R5 = ctx.R0;
                // Capstone: ldr r0, [pc, #0x20]
                uint literalAddr1 = 0x02056e88u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(literalAddr1);
                // Only the cost of reading the literal pool word is charged. The value itself is
                // placed in r0 directly, not read from Memory.
                ctx.R0 = 0x020fddd8u;
                // Capstone: mov r4, r1
                ctx.R4 = ctx.R1;
                // Capstone: str r0, [r5]
                Memory.Write32(ctx.R5, ctx.R0);
                // Capstone: adds r0, r5, #4
                uint immediate1 = 4u;
                uint oldValue1 = ctx.R5;
                uint aluResult1 = oldValue1 + immediate1;
                ctx.N = (int)aluResult1 < 0;
                ctx.Z = aluResult1 == 0;
                // C is the unsigned carry of r5+4 and V the signed overflow. For example, r5 =
                // 0xFFFFFFFE gives 2 with C set and V clear.
                ctx.C = aluResult1 < oldValue1;
                ctx.V = (int)((oldValue1 ^ aluResult1) & (immediate1 ^ aluResult1)) < 0;
                ctx.R0 = aluResult1;
                // Capstone: bl #0x202dfb8
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202dfb8, thumb: true);
                // NOTE: Set the return address first in case this function is recursive.
                ctx.R14 = 0x02056e71;
                // Call site 0x02056e70 is what the resume and unwind checks match against.
                PushActiveCall(0x02056e70);
                Funcs.FUN_0202DFB8(ctx);
                PopActiveCall();
                if (IsUnwinding && (!TryResumeAt(0x02056e70)))
                {
                    return;
                }
            }
            // Charges one cycle plus the fetches for the instructions after the call, spread
            // across the two fetch blocks starting at 0x02056e60 and 0x02056e80.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02056e60, 8, thumb: true) + CPUTiming.FetchCycles(0x02056e80, 4, thumb: true);
            // Capstone: mov r1, #0
            ctx.R1 = 0u;
            // Capstone: mov r0, r5
            ctx.R0 = ctx.R5;
            // Capstone: mvns r1, r1
            ctx.R1 = ~ctx.R1;
            // Capstone: add r0, #0xa4
            uint immediate2 = 164u;
            uint oldValue2 = ctx.R0;
            uint aluResult2 = oldValue2 + immediate2;
            // This add has no flag update, so N, Z, C and V still hold their values from before.
            ctx.R0 = aluResult2;
            // Capstone: str r1, [r0]
            Memory.Write32(ctx.R0, ctx.R1);
            // Capstone: ldr r0, [pc, #0x10]
            uint literalAddr2 = 0x02056e8cu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(literalAddr2);
            // The second literal overwrites the word stored at offset 0 before the call. The first
            // value is therefore in place only while FUN_0202DFB8 runs.
            ctx.R0 = 0x020fde08u;
            // Capstone: str r0, [r5]
            Memory.Write32(ctx.R5, ctx.R0);
            // Capstone: mov r0, r5
            ctx.R0 = ctx.R5;
            // Capstone: add r0, #0xa8
            uint immediate3 = 168u;
            uint oldValue3 = ctx.R0;
            uint aluResult3 = oldValue3 + immediate3;
            // 168 is offset 0xA8, where the saved second argument (r4) is stored.
            ctx.R0 = aluResult3;
            // Capstone: str r4, [r0]
            Memory.Write32(ctx.R0, ctx.R4);
            // Capstone: movs r0, r5
            uint oldValue4 = ctx.R5;
            uint immediate4 = 0u;
            // movs r0, r5 is evaluated as r5+0. This forces C and V false, since the sum never
            // wraps and both XOR terms are zero, while N and Z follow the pointer.
            uint aluResult4 = oldValue4 + immediate4;
            ctx.N = (int)aluResult4 < 0;
            ctx.Z = aluResult4 == 0;
            ctx.C = aluResult4 < oldValue4;
            ctx.V = (int)((oldValue4 ^ aluResult4) & (immediate4 ^ aluResult4)) < 0;
            ctx.R0 = aluResult4;
            // Capstone: pop {r3, r4, r5, pc}
            uint oldSp2 = ctx.R13;
            uint addr2 = oldSp2 + 0;
            ctx.R3 = Memory.Read32(addr2);
            ctx.R4 = Memory.Read32(addr2 + 4);
            ctx.R5 = Memory.Read32(addr2 + 8);
            // The fourth pushed word is the saved lr, which becomes the branch target.
            uint popPC = Memory.Read32(addr2 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 4, false);
            ctx.R13 = oldSp2 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(popPC, (popPC & 1u) != 0);
            if ((popPC & ~1u) != returnAddress)
            {
                uint switchValue1 = popPC & ~1u;
                // 0x2E bytes cover 0x2056e62 through 0x2056e8f, including the literal words at
                // 0x02056e88 and 0x02056e8c, so any of those targets throws.
                if ((uint)(switchValue1 - 0x2056e62) < 0x2Eu)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02056E60", 0x2056e86, popPC);
                }
                else
                {
                    uint oldLR = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, popPC);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, oldLR, returnAddress);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((popPC & 1u) << 5), 0xff);
        }


        /// <summary>
        /// Saves r4 and lr, calls FUN_0202E040 with r0+4, and returns the original r0 kept in r4.
        /// </summary>
        public static void FUN_02056E90(RecompContext ctx)
        {
            NoteEntry(0x02056e90);
            uint returnAddress = ctx.R14 & ~1u; // Remove thumb bit.
            // Resuming at 0x02056e9a skips the call and relies on r4 still holding the pointer
            // from the interrupted run.
            if ((!HasPendingResume || !TakePendingResume(0x02056e9a)))
            {
                // Capstone: push {r4, lr}
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02056e80, 5, thumb: true);
                NoteBlock(ctx, 0x02056e90);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x02056e90);
                }
                uint oldSp1 = ctx.R13;
                uint addr1 = oldSp1 - 8;
                // r4 goes to sp-8 and lr to sp-4, so the pop reads r4 first and then the target.
                Memory.Write32(addr1, ctx.R4);
                Memory.Write32(addr1 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr1, 2, true);
                ctx.R13 = oldSp1 - 8;
                // Capstone: mov r4, r0
                ctx.R4 = ctx.R0;
                // Capstone: adds r0, r4, #4
                uint immediate1 = 4u;
                uint oldValue1 = ctx.R4;
                uint aluResult1 = oldValue1 + immediate1;
                ctx.N = (int)aluResult1 < 0;
                ctx.Z = aluResult1 == 0;
                ctx.C = aluResult1 < oldValue1;
                // Adding 4 can only set C when r0 is 0xFFFFFFFC or higher. V is set only when a
                // positive value crosses into negative.
                ctx.V = (int)((oldValue1 ^ aluResult1) & (immediate1 ^ aluResult1)) < 0;
                ctx.R0 = aluResult1;
                // Capstone: bl #0x202e040
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e040, thumb: true);
                // NOTE: Set the return address first in case this function is recursive.
                ctx.R14 = 0x02056e9b;
                PushActiveCall(0x02056e9a);
                Funcs.FUN_0202E040(ctx);
                PopActiveCall();
                // The frame stays pushed when an unwind aimed at another site returns through
                // here.
                if (IsUnwinding && (!TryResumeAt(0x02056e9a)))
                {
                    return;
                }
            }
            // Capstone: movs r0, r4
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02056e80, 2, thumb: true);
            uint oldValue2 = ctx.R4;
            uint immediate2 = 0u;
            // Adding zero clears C and V and derives N and Z from the saved pointer. A null
            // pointer, for example, sets Z.
            uint aluResult2 = oldValue2 + immediate2;
            ctx.N = (int)aluResult2 < 0;
            ctx.Z = aluResult2 == 0;
            ctx.C = aluResult2 < oldValue2;
            ctx.V = (int)((oldValue2 ^ aluResult2) & (immediate2 ^ aluResult2)) < 0;
            ctx.R0 = aluResult2;
            // Capstone: pop {r4, pc}
            uint oldSp2 = ctx.R13;
            uint addr2 = oldSp2 + 0;
            ctx.R4 = Memory.Read32(addr2);
            uint popPC = Memory.Read32(addr2 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 2, false);
            ctx.R13 = oldSp2 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(popPC, (popPC & 1u) != 0);
            if ((popPC & ~1u) != returnAddress)
            {
                uint switchValue1 = popPC & ~1u;
                // Targets 0x2056e92 through 0x2056e9d lie inside this routine and throw JumpError.
                if ((uint)(switchValue1 - 0x2056e92) < 0xCu)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02056E90", 0x2056e9c, popPC);
                }
                else
                {
                    uint oldLR = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, popPC);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, oldLR, returnAddress);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((popPC & 1u) << 5), 0xff);
        }


        /// <summary>
        /// Same steps as FUN_02056E60 with different literals. It writes one word at offset 0,
        /// calls FUN_0202DFB8 on r0+4, then sets +0xA4 to 0xFFFFFFFF, rewrites offset 0, stores r1
        /// at +0xA8 and returns the structure address.
        /// </summary>
        public static void FUN_02056EA0(RecompContext ctx)
        {
            NoteEntry(0x02056ea0);
            uint returnAddress = ctx.R14 & ~1u; // Remove thumb bit.
            // A resume at 0x02056eb0 continues after the call with r4 and r5 assumed to hold the
            // saved argument and pointer.
            if ((!HasPendingResume || !TakePendingResume(0x02056eb0)))
            {
                // Capstone: push {r3, r4, r5, lr}
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02056ea0, 8, thumb: true);
                NoteBlock(ctx, 0x02056ea0);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x02056ea0);
                }
                uint oldSp1 = ctx.R13;
                uint addr1 = oldSp1 - 16;
                Memory.Write32(addr1, ctx.R3);
                Memory.Write32(addr1 + 4, ctx.R4);
                Memory.Write32(addr1 + 8, ctx.R5);
                Memory.Write32(addr1 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr1, 4, true);
                ctx.R13 = oldSp1 - 16;
                // Capstone: mov r5, r0
                ctx.R5 = ctx.R0;
                // Capstone: ldr r0, [pc, #0x20]
                uint literalAddr1 = 0x02056ec8u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(literalAddr1);
                // Only the literal read at 0x02056ec8 is charged. The word itself is supplied
                // directly.
                ctx.R0 = 0x020fde38u;
                // Capstone: mov r4, r1
                ctx.R4 = ctx.R1;
                // Capstone: str r0, [r5]
                Memory.Write32(ctx.R5, ctx.R0);
                // Capstone: adds r0, r5, #4
                uint immediate1 = 4u;
                uint oldValue1 = ctx.R5;
                uint aluResult1 = oldValue1 + immediate1;
                ctx.N = (int)aluResult1 < 0;
                ctx.Z = aluResult1 == 0;
                ctx.C = aluResult1 < oldValue1;
                ctx.V = (int)((oldValue1 ^ aluResult1) & (immediate1 ^ aluResult1)) < 0;
                ctx.R0 = aluResult1;
                // Capstone: bl #0x202dfb8
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202dfb8, thumb: true);
                // NOTE: Set the return address first in case this function is recursive.
                ctx.R14 = 0x02056eb1;
                PushActiveCall(0x02056eb0);
                Funcs.FUN_0202DFB8(ctx);
                PopActiveCall();
                // If unwinding targets a different call site, the routine returns with its 16-byte
                // frame still pushed.
                if (IsUnwinding && (!TryResumeAt(0x02056eb0)))
                {
                    return;
                }
            }
            // One cycle plus the fetches for the instructions after the call, in the fetch blocks
            // at 0x02056ea0 and 0x02056ec0.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02056ea0, 8, thumb: true) + CPUTiming.FetchCycles(0x02056ec0, 4, thumb: true);
            // Capstone: mov r1, #0
            ctx.R1 = 0u;
            // Capstone: mov r0, r5
            ctx.R0 = ctx.R5;
            // Capstone: mvns r1, r1
            ctx.R1 = ~ctx.R1;
            // Capstone: add r0, #0xa4
            uint immediate2 = 164u;
            uint oldValue2 = ctx.R0;
            uint aluResult2 = oldValue2 + immediate2;
            // No flags are written by this add, so they keep the values from the earlier adds.
            ctx.R0 = aluResult2;
            // Capstone: str r1, [r0]
            Memory.Write32(ctx.R0, ctx.R1);
            // Capstone: ldr r0, [pc, #0x10]
            uint literalAddr2 = 0x02056eccu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(literalAddr2);
            // This second literal replaces the word written to offset 0 before the call.
            ctx.R0 = 0x020fddf8u;
            // Capstone: str r0, [r5]
            Memory.Write32(ctx.R5, ctx.R0);
            // Capstone: mov r0, r5
            ctx.R0 = ctx.R5;
            // Capstone: add r0, #0xa8
            uint immediate3 = 168u;
            uint oldValue3 = ctx.R0;
            uint aluResult3 = oldValue3 + immediate3;
            ctx.R0 = aluResult3;
            // Capstone: str r4, [r0]
            Memory.Write32(ctx.R0, ctx.R4);
            // Capstone: movs r0, r5
            uint oldValue4 = ctx.R5;
            uint immediate4 = 0u;
            // As a zero add, this leaves C and V false and sets N and Z from the structure pointer
            // returned in r0.
            uint aluResult4 = oldValue4 + immediate4;
            ctx.N = (int)aluResult4 < 0;
            ctx.Z = aluResult4 == 0;
            ctx.C = aluResult4 < oldValue4;
            ctx.V = (int)((oldValue4 ^ aluResult4) & (immediate4 ^ aluResult4)) < 0;
            ctx.R0 = aluResult4;
            // Capstone: pop {r3, r4, r5, pc}
            uint oldSp2 = ctx.R13;
            uint addr2 = oldSp2 + 0;
            ctx.R3 = Memory.Read32(addr2);
            ctx.R4 = Memory.Read32(addr2 + 4);
            ctx.R5 = Memory.Read32(addr2 + 8);
            uint popPC = Memory.Read32(addr2 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 4, false);
            ctx.R13 = oldSp2 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(popPC, (popPC & 1u) != 0);
            if ((popPC & ~1u) != returnAddress)
            {
                uint switchValue1 = popPC & ~1u;
                // The range 0x2056ea2 through 0x2056ecf covers the body and its literal words at
                // 0x02056ec8 and 0x02056ecc.
                if ((uint)(switchValue1 - 0x2056ea2) < 0x2Eu)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02056EA0", 0x2056ec6, popPC);
                }
                else
                {
                    uint oldLR = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, popPC);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, oldLR, returnAddress);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((popPC & 1u) << 5), 0xff);
        }


        /// <summary>
        /// Same steps as FUN_02056E90. It saves r4 and lr, calls FUN_0202E040 with r0+4, and
        /// returns the original r0 from r4.
        /// </summary>
        public static void FUN_02056ED0(RecompContext ctx)
        {
            NoteEntry(0x02056ed0);
            uint returnAddress = ctx.R14 & ~1u; // Remove thumb bit.
            // Taking a resume at 0x02056eda skips the push and call, so r4 and the stack frame
            // must already be set up.
            if ((!HasPendingResume || !TakePendingResume(0x02056eda)))
            {
                // Capstone: push {r4, lr}
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02056ec0, 5, thumb: true);
                NoteBlock(ctx, 0x02056ed0);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x02056ed0);
                }
                uint oldSp1 = ctx.R13;
                uint addr1 = oldSp1 - 8;
                Memory.Write32(addr1, ctx.R4);
                Memory.Write32(addr1 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr1, 2, true);
                ctx.R13 = oldSp1 - 8;
                // Capstone: mov r4, r0
                ctx.R4 = ctx.R0;
                // Capstone: adds r0, r4, #4
                uint immediate1 = 4u;
                uint oldValue1 = ctx.R4;
                uint aluResult1 = oldValue1 + immediate1;
                ctx.N = (int)aluResult1 < 0;
                ctx.Z = aluResult1 == 0;
                ctx.C = aluResult1 < oldValue1;
                ctx.V = (int)((oldValue1 ^ aluResult1) & (immediate1 ^ aluResult1)) < 0;
                ctx.R0 = aluResult1;
                // Capstone: bl #0x202e040
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e040, thumb: true);
                // NOTE: Set the return address first in case this function is recursive.
                ctx.R14 = 0x02056edb;
                PushActiveCall(0x02056eda);
                Funcs.FUN_0202E040(ctx);
                PopActiveCall();
                // An unwind aimed at another call site leaves through here without popping the
                // frame.
                if (IsUnwinding && (!TryResumeAt(0x02056eda)))
                {
                    return;
                }
            }
            // Capstone: movs r0, r4
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02056ec0, 2, thumb: true);
            uint oldValue2 = ctx.R4;
            uint immediate2 = 0u;
            // The zero add returns the pointer with C and V cleared.
            uint aluResult2 = oldValue2 + immediate2;
            ctx.N = (int)aluResult2 < 0;
            ctx.Z = aluResult2 == 0;
            ctx.C = aluResult2 < oldValue2;
            ctx.V = (int)((oldValue2 ^ aluResult2) & (immediate2 ^ aluResult2)) < 0;
            ctx.R0 = aluResult2;
            // Capstone: pop {r4, pc}
            uint oldSp2 = ctx.R13;
            uint addr2 = oldSp2 + 0;
            ctx.R4 = Memory.Read32(addr2);
            uint popPC = Memory.Read32(addr2 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 2, false);
            ctx.R13 = oldSp2 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(popPC, (popPC & 1u) != 0);
            if ((popPC & ~1u) != returnAddress)
            {
                uint switchValue1 = popPC & ~1u;
                // Targets 0x2056ed2 through 0x2056edd are inside this routine and throw JumpError.
                // Any other mismatching target is dispatched through IndirectJump.
                if ((uint)(switchValue1 - 0x2056ed2) < 0xCu)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02056ED0", 0x2056edc, popPC);
                }
                else
                {
                    uint oldLR = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, popPC);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, oldLR, returnAddress);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((popPC & 1u) << 5), 0xff);
        }
    }
}
