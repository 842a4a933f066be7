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
            public static void FUN_020ABB24(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020ABB24u);
                // Bit 0 of R14 only marks Thumb state, so it is cleared here to give the plain
                // address that the final return target is compared against.
                uint __return_address = ctx.R14 & ~1u;
                // When the scheduler is resuming at 0x020ABB34, the whole first block is skipped
                // and execution enters at the label below with the registers already held in ctx.
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020ABB34u))
                {
                }
                else
                {
                    // Cycle costs are charged before the block runs, so a pending scheduler event
                    // is seen before any memory is touched.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABB20u, 7, true);
                    Recomp.NoteBlock(ctx, 0x020ABB24u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 0x020ABB24u);
                    // R1 is treated as a node and R0 as the address of a head word; node+16 is
                    // cleared first, so the new node never has a predecessor.
                    ctx.R2 = 0u;
                    Memory.Write32(ctx.R1 + 16u, ctx.R2);
                    ctx.R2 = Loads.Word(ctx.R0 + 0u);
                    // The node's +12 word takes the current head, which may be zero.
                    Memory.Write32(ctx.R1 + 12u, ctx.R2);
                    ctx.R2 = Loads.Word(ctx.R0 + 0u);
                    {
                        uint _a = ctx.R2;
                        uint _b = 0u;
                        uint _r = _a - _b;
                        // Comparing against zero leaves C always set and V always clear; only Z
                        // decides the branch below.
                        ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _a >= _b;
                        ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
                    }
                    // Z set means the head word held zero, so there is no old first node whose +16
                    // link needs updating.
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABB34u, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABB20u, 1, true);
                        // The old first node's +16 link now points back at the inserted node.
                        Memory.Write32(ctx.R2 + 16u, ctx.R1);
                    }
                }
            // This block is reached by fall-through, by a scheduler resume, and by a return target
            // equal to 0x020ABB34.
            L20ABB34:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABB20u, 2, true);
                // The head word is written last, so the node's links are set before it becomes
                // reachable from R0.
                Memory.Write32(ctx.R0 + 0u, ctx.R1);
                uint __target_020ABB36 = ctx.R14;
                // The jump cost depends on whether the target has bit 0 set, that is, whether it
                // returns into Thumb code.
                Scheduler.Cycles += CPUTiming.JumpCycles(__target_020ABB36, (__target_020ABB36 & 1u) != 0);
                // In the usual case R14 still equals the entry return address and the method
                // simply falls through to the state update and returns.
                if ((__target_020ABB36 & ~1u) != __return_address)
                {
                    if ((__target_020ABB36 & ~1u) == 0x020ABB34u)
                        goto L20ABB34;
                    // Unsigned subtraction turns this into a range test: for a target of
                    // 0x020ABB30, 0x020ABB30 - 0x020ABB26 = 10 < 18, so it throws because it is
                    // inside this routine but not at a known label, while targets below 0x020ABB26
                    // wrap to large values and pass.
                    if ((__target_020ABB36 & ~1u) - 0x020ABB26u < 18u)
                        throw Recomp.JumpError("FUN_020ABB24", 0x020ABB36u, __target_020ABB36);
                    uint __return_address_020ABB36 = ctx.R14;
                    // Any target outside the routine is dispatched as an indirect jump, and
                    // TailJump then gets both the current R14 and the entry return address.
                    Recomp.IndirectJump(ctx, __target_020ABB36);
                    Recomp.TailJump(ctx, __return_address_020ABB36, __return_address);
                }
                // CPSR bit 5 is the Thumb state bit; it is set from bit 0 of the return target so
                // execution continues in the matching instruction set.
                ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5)), 0xFF);
            }

            public static void FUN_020ABB38(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020ABB38u);
                uint __return_address = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020ABB44u))
                        goto L20ABB44;
                    if (Recomp.TakePendingResume(0x020ABB48u))
                        goto L20ABB48;
                    if (Recomp.TakePendingResume(0x020ABB52u))
                        goto L20ABB52;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABB20u, 3, true);
                Recomp.NoteBlock(ctx, 0x020ABB38u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020ABB38u);
                // Unlinks node R1 from the list whose head word is at R0; R2 takes the node's +16
                // link to its predecessor.
                ctx.R2 = Loads.Word(ctx.R1 + 16u);
                {
                    uint _a = ctx.R2;
                    // Only Z is updated here, so earlier N, C and V values carry through.
                    ctx.Z = _a == 0u;
                }
                // A zero predecessor means R1 is the first node, so the head word itself must be
                // redirected at L20ABB44.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABB44u, true);
                }
                else
                {
                    // This path charges one more fetch and then the two fetches of the skipped
                    // head update, followed by the branch over it.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABB20u, 1, true) + CPUTiming.FetchCycles(0x020ABB40u, 2, true);
                    ctx.R0 = Loads.Word(ctx.R1 + 12u);
                    // The predecessor's +12 link skips the removed node and points at its
                    // successor, which may be zero.
                    Memory.Write32(ctx.R2 + 12u, ctx.R0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABB48u, true);
                    goto L20ABB48;
                }
            // Reached only when the node had no predecessor; the head word at R0 takes the node's
            // successor, for example zero when the node was the only one.
            L20ABB44:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABB40u, 2, true);
                ctx.R2 = Loads.Word(ctx.R1 + 12u);
                Memory.Write32(ctx.R0 + 0u, ctx.R2);
            L20ABB48:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABB40u, 3, true);
                // R2 now holds the successor; if it is zero there is no back link to repair.
                ctx.R2 = Loads.Word(ctx.R1 + 12u);
                {
                    uint _a = ctx.R2;
                    uint _b = 0u;
                    uint _r = _a - _b;
                    ctx.Z = _r == 0u; ctx.C = _a >= _b;
                    ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABB52u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABB40u, 2, true);
                    ctx.R0 = Loads.Word(ctx.R1 + 16u);
                    // The successor's +16 link takes the removed node's predecessor, which is zero
                    // when the node was first.
                    Memory.Write32(ctx.R2 + 16u, ctx.R0);
                }
            L20ABB52:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABB40u, 4, true);
                {
                    // A flag-setting move of zero leaves N clear and Z set, and the same zero
                    // clears both of the node's links below.
                    uint _r = 0u;
                    ctx.N = (int)_r < 0; ctx.Z = _r == 0u;
                    ctx.R0 = _r;
                }
                // Both links are cleared after the neighbours are repaired, because the steps
                // above read them; R0 is left as zero on return.
                Memory.Write32(ctx.R1 + 12u, ctx.R0);
                Memory.Write32(ctx.R1 + 16u, ctx.R0);
                uint __target_020ABB58 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target_020ABB58, (__target_020ABB58 & 1u) != 0);
                if ((__target_020ABB58 & ~1u) != __return_address)
                {
                    if ((__target_020ABB58 & ~1u) == 0x020ABB44u)
                        goto L20ABB44;
                    if ((__target_020ABB58 & ~1u) == 0x020ABB48u)
                        goto L20ABB48;
                    if ((__target_020ABB58 & ~1u) == 0x020ABB52u)
                        goto L20ABB52;
                    // Targets from 0x020ABB3A up to 0x020ABB59 that do not match a label above are
                    // rejected as jumps into the middle of this routine.
                    if ((__target_020ABB58 & ~1u) - 0x020ABB3Au < 32u)
                        throw Recomp.JumpError("FUN_020ABB38", 0x020ABB58u, __target_020ABB58);
                    uint __return_address_020ABB58 = ctx.R14;
                    Recomp.IndirectJump(ctx, __target_020ABB58);
                    Recomp.TailJump(ctx, __return_address_020ABB58, __return_address);
                }
                ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5)), 0xFF);
            }

            public static void FUN_020ABB5C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020ABB5Cu);
                uint __return_address = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020ABB72u))
                        goto L20ABB72;
                    if (Recomp.TakePendingResume(0x020ABB7Au))
                        goto L20ABB7A;
                    if (Recomp.TakePendingResume(0x020ABB88u))
                        goto L20ABB88;
                    if (Recomp.TakePendingResume(0x020ABB94u))
                        goto L20ABB94;
                }
                // Cycles for the whole first stretch up to the first branch are charged in one sum
                // across two fetch regions.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABB40u, 2, true) + CPUTiming.FetchCycles(0x020ABB60u, 2, true);
                Recomp.NoteBlock(ctx, 0x020ABB5Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020ABB5Cu);
                {
                    // R3, R4, R5 and R14 are pushed as four words and the stack pointer drops by
                    // 16; the SequentialSaving term credits back part of the charged cost for
                    // these consecutive stores.
                    uint va = ctx.R13;
                    uint __new_sp = va - 16u;
                    Memory.Write32((uint)(__new_sp + 0u), ctx.R3);
                    Memory.Write32((uint)(__new_sp + 4u), ctx.R4);
                    Memory.Write32((uint)(__new_sp + 8u), ctx.R5);
                    Memory.Write32((uint)(__new_sp + 12u), ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__new_sp, 4, true);
                    ctx.R13 = va - 16u;
                }
                // R4 keeps the object base for the whole method, because R0 is reused as scratch.
                ctx.R4 = ctx.R0;
                {
                    uint _a = ctx.R1;
                    uint _b = 0u;
                    uint _r = _a - _b;
                    ctx.N = (int)_r < 0; ctx.Z = _r == 0u;
                    ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
                }
                // Signed less-or-equal test: when the requested size R1 is zero or negative
                // nothing is resized, and control goes straight to reading the current +176 word.
                if ((ctx.Z || (ctx.N != ctx.V)))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABB94u, true);
                    goto L20ABB94;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABB60u, 4, true);
                ctx.R0 = ctx.R0 + 180u;
                // R2 is the current size stored at +180.
                ctx.R2 = Loads.Word(ctx.R0 + 0u);
                {
                    uint _a = ctx.R2;
                    uint _b = ctx.R1;
                    uint _r = _a - _b;
                    ctx.N = (int)_r < 0;
                    ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
                }
                // N == V means R2 >= R1 as signed values, so the current size already suffices and
                // the shrink test at L20ABB72 runs.
                if ((ctx.N == ctx.V))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABB72u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABB60u, 3, true);
                    // Growth case: R5 = R1 + R1/2 using an arithmetic shift; for R1 = 10 and a
                    // current size of 4, R5 = 10 + 5 = 15. R1 is known to be positive here, so the
                    // shift rounds down.
                    ctx.R0 = (uint)((int)ctx.R1 >> 1);
                    ctx.R5 = ctx.R1 + ctx.R0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABB7Au, true);
                    goto L20ABB7A;
                }
            L20ABB72:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABB60u, 3, true);
                // Shrink test against 32 times the request: for R1 = 10 the limit is 320, so a
                // current size of 100 is kept and the method exits.
                ctx.R0 = ctx.R1 << 5;
                {
                    uint _a = ctx.R2;
                    uint _b = ctx.R0;
                    uint _r = _a - _b;
                    ctx.N = (int)_r < 0;
                    ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
                }
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABB94u, true);
                    goto L20ABB94;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABB60u, 1, true);
                // A current size at or above the limit is halved; for R2 = 400 and R1 = 10, R5 =
                // 200.
                ctx.R5 = (uint)((int)ctx.R2 >> 1);
            L20ABB7A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABB60u, 3, true) + CPUTiming.FetchCycles(0x020ABB80u, 4, true);
                // FUN_020A8BC8 is called with R0 = the word at +176, R1 = the old size and R2 =
                // the new size R5.
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 176u;
                ctx.R0 = Loads.Word(ctx.R0 + 0u);
                ctx.R1 = ctx.R2;
                {
                    uint _a = ctx.R5;
                    uint _b = 0u;
                    uint _r = _a + _b;
                    ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a;
                    ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                    ctx.R2 = _r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8BC8u, true);
                // R14 is set to 0x020ABB89, the resume address 0x020ABB88 with bit 0 set, so the
                // callee returns into Thumb code after the call.
                ctx.R14 = 0x020ABB89u;
                Recomp.PushActiveCall(0x020ABB88u);
                Funcs.FUN_020A8BC8(ctx);
                Recomp.PopActiveCall();
                // If the callee starts unwinding and this frame cannot resume at 0x020ABB88, the
                // method returns at once and leaves the registers and stack as they are.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABB88u))
                    return;
            L20ABB88:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABB80u, 6, true);
                ctx.R1 = ctx.R4;
                ctx.R1 = ctx.R1 + 176u;
                // The callee's R0 result is stored back at +176 and the new size at +180, so both
                // words change together only on the resize paths.
                Memory.Write32(ctx.R1 + 0u, ctx.R0);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 180u;
                Memory.Write32(ctx.R0 + 0u, ctx.R5);
            L20ABB94:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020ABB80u, 3, true);
                {
                    uint _a = ctx.R4;
                    uint _b = 176u;
                    uint _r = _a + _b;
                    ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a;
                    ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                    ctx.R4 = _r;
                }
                // R0 returns the word at +176, whether or not a resize happened.
                ctx.R0 = Loads.Word(ctx.R4 + 0u);
                uint _target_020ABB98;
                {
                    uint sp = ctx.R13;
                    uint _sp = sp;
                    // The four words pushed at entry are popped in the same order, and the saved
                    // R14 becomes the return target instead of a register.
                    ctx.R3 = Memory.Read32(_sp + 0u);
                    ctx.R4 = Memory.Read32(_sp + 4u);
                    ctx.R5 = Memory.Read32(_sp + 8u);
                    _target_020ABB98 = Memory.Read32(_sp + 12u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 4, false);
                    ctx.R13 = sp + 16u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target_020ABB98, (_target_020ABB98 & 1u) != 0);
                    if ((_target_020ABB98 & ~1u) != __return_address)
                    {
                        if ((_target_020ABB98 & ~1u) == 0x020ABB72u)
                            goto L20ABB72;
                        if ((_target_020ABB98 & ~1u) == 0x020ABB7Au)
                            goto L20ABB7A;
                        if ((_target_020ABB98 & ~1u) == 0x020ABB94u)
                            goto L20ABB94;
                        // Targets from 0x020ABB5E up to 0x020ABB99 that are not one of the three
                        // labels above throw.
                        if ((_target_020ABB98 & ~1u) - 0x020ABB5Eu < 60u)
                            throw Recomp.JumpError("FUN_020ABB5C", 0x020ABB98u, _target_020ABB98);
                        uint __return_address_020ABB98 = ctx.R14;
                        Recomp.IndirectJump(ctx, _target_020ABB98);
                        Recomp.TailJump(ctx, __return_address_020ABB98, __return_address);
                    }
                }
                ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20u) | ((_target_020ABB98 & 1u) << 5)), 0xFF);
            }

            public static void FUN_020ABB9C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020ABB9Cu);
                uint __return_address = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020ABBA8u))
                        goto L20ABBA8;
                    if (Recomp.TakePendingResume(0x020ABBB0u))
                        goto L20ABBB0;
                    if (Recomp.TakePendingResume(0x020ABBB4u))
                        goto L20ABBB4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABB80u, 2, true) + CPUTiming.FetchCycles(0x020ABBA0u, 4, true);
                Recomp.NoteBlock(ctx, 0x020ABB9Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020ABB9Cu);
                {
                    // Six words, R3 to R7 and R14, are pushed, which lowers the stack pointer by
                    // 24.
                    uint va = ctx.R13;
                    uint __new_sp = va - 24u;
                    Memory.Write32((uint)(__new_sp + 0u), ctx.R3);
                    Memory.Write32((uint)(__new_sp + 4u), ctx.R4);
                    Memory.Write32((uint)(__new_sp + 8u), ctx.R5);
                    Memory.Write32((uint)(__new_sp + 12u), ctx.R6);
                    Memory.Write32((uint)(__new_sp + 16u), ctx.R7);
                    Memory.Write32((uint)(__new_sp + 20u), ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__new_sp, 6, true);
                    ctx.R13 = va - 24u;
                }
                ctx.R6 = ctx.R0;
                // R4 walks the array whose address is at R6+8, and R5 counts entries starting at
                // zero.
                ctx.R4 = Loads.Word(ctx.R6 + 8u);
                ctx.R5 = 0u;
                // The constant is fetched from a literal word at 0x020ABBBC, so a word-read cost
                // is charged for it.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020ABBBCu);
                ctx.R7 = 0x021A75F8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABBB4u, true);
                // The loop test comes first, so when the count is zero no call is made.
                goto L20ABBB4;
            L20ABBA8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABBA0u, 4, true);
                // Each pass notes the block and checks for due events, so a long loop still lets
                // the scheduler run between calls.
                Recomp.NoteBlock(ctx, 0x020ABBA8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020ABBA8u);
                ctx.R0 = ctx.R4;
                {
                    // A flag-setting add of zero copies the fixed R7 value into R1 for the call;
                    // R0 is the current entry.
                    uint _a = ctx.R7;
                    uint _b = 0u;
                    uint _r = _a + _b;
                    ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a;
                    ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                    ctx.R1 = _r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174u, true);
                // The resume address 0x020ABBB0 with bit 0 set, so the callee returns in Thumb
                // state.
                ctx.R14 = 0x020ABBB1u;
                Recomp.PushActiveCall(0x020ABBB0u);
                Funcs.FUN_020A4174(ctx);
                Recomp.PopActiveCall();
                // Leaves without restoring the stack when unwinding cannot resume inside this
                // loop.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABBB0u))
                    return;
            L20ABBB0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABBA0u, 2, true);
                // Entries are 16 bytes apart; for a count of 3, the calls get base, base+16 and
                // base+32.
                ctx.R4 = ctx.R4 + 16u;
                ctx.R5 = ctx.R5 + 1u;
            L20ABBB4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABBA0u, 3, true);
                // The count at R6+0 is reread on every pass, so a value changed by the callee
                // changes how many passes run.
                ctx.R0 = Loads.Word(ctx.R6 + 0u);
                {
                    uint _a = ctx.R5;
                    uint _b = ctx.R0;
                    uint _r = _a - _b;
                    ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _a >= _b;
                    ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
                }
                // C clear after R5 - count means R5 < count as unsigned values, so the loop
                // continues; when R5 reaches the count, C is set and the loop exits with R0
                // holding the count.
                if ((ctx.C == false))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABBA8u, true);
                    goto L20ABBA8;
                }
                // One extra cycle is charged with the final fetch before the registers are popped.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020ABBA0u, 1, true);
                uint _target_020ABBBA;
                {
                    uint sp = ctx.R13;
                    uint _sp = sp;
                    ctx.R3 = Memory.Read32(_sp + 0u);
                    ctx.R4 = Memory.Read32(_sp + 4u);
                    ctx.R5 = Memory.Read32(_sp + 8u);
                    ctx.R6 = Memory.Read32(_sp + 12u);
                    ctx.R7 = Memory.Read32(_sp + 16u);
                    // The sixth saved word, the entry R14, becomes the return target.
                    _target_020ABBBA = Memory.Read32(_sp + 20u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 6, false);
                    ctx.R13 = sp + 24u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target_020ABBBA, (_target_020ABBBA & 1u) != 0);
                    if ((_target_020ABBBA & ~1u) != __return_address)
                    {
                        if ((_target_020ABBBA & ~1u) == 0x020ABBA8u)
                            goto L20ABBA8;
                        if ((_target_020ABBBA & ~1u) == 0x020ABBB4u)
                            goto L20ABBB4;
                        // Targets from 0x020ABB9E up to 0x020ABBBF that are not loop labels throw.
                        if ((_target_020ABBBA & ~1u) - 0x020ABB9Eu < 34u)
                            throw Recomp.JumpError("FUN_020ABB9C", 0x020ABBBAu, _target_020ABBBA);
                        uint __return_address_020ABBBA = ctx.R14;
                        Recomp.IndirectJump(ctx, _target_020ABBBA);
                        Recomp.TailJump(ctx, __return_address_020ABBBA, __return_address);
                    }
                }
                ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20u) | ((_target_020ABBBA & 1u) << 5)), 0xFF);
            }

            public static void FUN_020ABBC0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020ABBC0u);
                uint __return_address = ctx.R14 & ~1u;
                // Resuming at 0x020ABBD2 skips the prologue and the call and continues with the
                // code that follows it.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020ABBD2u))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABBC0u, 9, true);
                    Recomp.NoteBlock(ctx, 0x020ABBC0u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 0x020ABBC0u);
                    {
                        uint va = ctx.R13;
                        uint __new_sp = va - 8u;
                        // Only R4 and R14 are saved; R4 holds the object across the call.
                        Memory.Write32((uint)(__new_sp + 0u), ctx.R4);
                        Memory.Write32((uint)(__new_sp + 4u), ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(__new_sp, 2, true);
                        ctx.R13 = va - 8u;
                    }
                    ctx.R4 = ctx.R0;
                    // R1 is the count at +0 and R0 is the word at +16; both are passed to
                    // FUN_020A8C00.
                    ctx.R1 = Loads.Word(ctx.R4 + 0u);
                    ctx.R0 = Loads.Word(ctx.R4 + 16u);
                    ctx.R2 = ctx.R1 << 2;
                    // R1 becomes count*4 + count*16 = count*20; for a count of 3 it is 12 + 48 =
                    // 60, and counts above 214748364 wrap modulo 2^32.
                    ctx.R1 = ctx.R1 << 4;
                    {
                        uint _a = ctx.R2;
                        uint _b = ctx.R1;
                        uint _r = _a + _b;
                        ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a;
                        ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                        ctx.R1 = _r;
                    }
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8C00u, true);
                    // The resume address 0x020ABBD2 with bit 0 set, so the callee returns in Thumb
                    // state.
                    ctx.R14 = 0x020ABBD3u;
                    Recomp.PushActiveCall(0x020ABBD2u);
                    Funcs.FUN_020A8C00(ctx);
                    Recomp.PopActiveCall();
                    // When unwinding passes through and this frame cannot resume, the method
                    // returns without popping its saved words.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABBD2u))
                        return;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020ABBC0u, 2, true);
                {
                    uint _a = ctx.R4;
                    uint _b = 0u;
                    // The result of FUN_020A8C00 is discarded, and R0 returns the object pointer
                    // that was passed in.
                    uint _r = _a + _b;
                    ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a;
                    ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                    ctx.R0 = _r;
                }
                uint _target_020ABBD4;
                {
                    uint sp = ctx.R13;
                    uint _sp = sp;
                    // R4 is restored, and the saved R14 is popped as the return target.
                    ctx.R4 = Memory.Read32(_sp + 0u);
                    _target_020ABBD4 = Memory.Read32(_sp + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 2, false);
                    ctx.R13 = sp + 8u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target_020ABBD4, (_target_020ABBD4 & 1u) != 0);
                    if ((_target_020ABBD4 & ~1u) != __return_address)
                    {
                        // Targets from 0x020ABBC2 up to 0x020ABBD5 throw, because this routine has
                        // no label other than the resume point.
                        if ((_target_020ABBD4 & ~1u) - 0x020ABBC2u < 20u)
                            throw Recomp.JumpError("FUN_020ABBC0", 0x020ABBD4u, _target_020ABBD4);
                        uint __return_address_020ABBD4 = ctx.R14;
                        Recomp.IndirectJump(ctx, _target_020ABBD4);
                        Recomp.TailJump(ctx, __return_address_020ABBD4, __return_address);
                    }
                }
                // The Thumb bit in CPSR follows bit 0 of the popped return target.
                ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20u) | ((_target_020ABBD4 & 1u) << 5)), 0xFF);
            }
        }
    }
}
