/*
 * Two ARM9 Thumb routines are emulated here, each working on an object passed in R0. FUN_020C4C2C
 * follows the pointer at offset 0x30 of that object to a block. It sets or clears one bit of a
 * word array at offset 0x140 of the block, then updates bits 0x20 and 0x40 of the word at offset
 * 0x1a0. FUN_020C4CC8 passes each nonzero pointer at offsets 0x30 and 0x38 of the object to a
 * separate routine, then zeroes that field. Both copy the guest's register pushes and pops into
 * Memory, add cycle costs to Scheduler.Cycles, and pick their exit path from the return address
 * popped off the guest stack.
 */
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Shifter = LibRecomp.Shifter;

namespace RecompiledFuncs.ARM9 {
    public static unsafe partial class Funcs {
        public static partial class Original {
            // 20c4c2c_to_20c4cc8
            public static void FUN_020C4C2C(LibRecomp.RecompContext ctx) {
                // Going by how the registers are used below, R0 holds the object, R1 a bit number,
                // and R2 chooses between setting the bit (zero) and clearing it (nonzero).
                LibRecomp.ARM9.Recomp.NoteEntry(0x20c4c2cu);
                // The caller's return address without the Thumb bit; each exit compares the popped
                // PC against it to spot a normal return.
                uint __retaddr_as = ctx.R14 & ~1u;
                // When an unwind is being resumed, control goes straight to the recorded label and
                // skips the prologue and the first cycle charge.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20c4c52u)) goto L_20c4c52;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20c4c5eu)) goto L_20c4c5e;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20c4c72u)) goto L_20c4c72;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20c4c74u)) goto L_20c4c74;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20c4ca8u)) goto L_20c4ca8;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20c4cb6u)) goto L_20c4cb6;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20c4cc6u)) goto L_20c4cc6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4c20u, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20c4c2cu);
                // Pending scheduler events run before the body once the cycle counter has reached
                // the next event.
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20c4c2cu);
                // Emulates push {R3,R4,R5,LR}: four words go 16 bytes below SP, lowest register at
                // the lowest address, and SP is lowered only after the writes.
                uint sp0 = ctx.R13;
                uint spv = sp0 - 0x10u;
                Memory.Write32(spv + 0u, ctx.R3);
                Memory.Write32(spv + 4u, ctx.R4);
                Memory.Write32(spv + 8u, ctx.R5);
                Memory.Write32(spv + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spv, 4, true);
                ctx.R13 = sp0 - 0x10u;
                // R4 becomes the block pointer stored at offset 0x30 of the object; every later
                // access in this routine is relative to it.
                ctx.R4 = Loads.Word(ctx.R0 + 0x30u);
                {uint _lhs = ctx.R4; uint _rhs = 0x0u; uint _res = _lhs - _rhs;
                    ctx.N = (int)_res < 0;
                    ctx.Z = _res == 0u;
                    ctx.C = _lhs >= _rhs;
                    ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _res)) < 0;}
                // A null block pointer skips all updates and goes straight to the shared epilogue.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20c4cc6u, true);
                    goto L_20c4cc6;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20c4c20u, 6, true) + CPUTiming.FetchCycles(0x20c4c40u, 1, true);
                // The bit number is split into a word index (R1 >> 5) and a bit position (R1 &
                // 31); for example, R1 = 37 gives word 1, bit 5 and the mask 0x20.
                ctx.R0 = 0x1fu;
                // With ASR #5 the carry is the last bit shifted out, which is bit 4 of the
                // original R1.
                ctx.C = (ctx.R1 & 0x00000010u) != 0;
                {uint _v1 = (uint)((int)(ctx.R1) >> 5);
                    // The shift is arithmetic, so a negative R1 gives a negative word index.
                    ctx.R3 = _v1;}
                ctx.R1 = ctx.R1 & ctx.R0;
                ctx.R0 = 0x1u;
                // A register-specified shift uses only the low byte of the amount; after the & 31
                // it is 0–31, so R0 is always a single-bit mask.
                ctx.R0 = Shifter.LSL(ctx.R0, (ctx.R1 & 0xffu));
                // R2 == 0 takes the set path at L_20c4c52; any other value falls through to the
                // clear path.
                ctx.Z = ctx.R2 == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20c4c52u, true);
                    goto L_20c4c52;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4c40u, 8, true);
                // 5 << 6 is 0x140, so R5 is the base of the word array and R2 = index * 4 is the
                // byte offset; with R1 = 37 the word is at R4 + 0x144.
                ctx.R1 = 0x5u;
                ctx.R1 = ctx.R1 << 6;
                ctx.R5 = ctx.R4 + ctx.R1;
                ctx.R2 = ctx.R3 << 2;
                ctx.R1 = Loads.Word(ctx.R5 + ctx.R2);
                // Clearing ANDs the word with the inverted mask, which leaves every other bit as
                // it was.
                ctx.R0 = ~ctx.R0;
                ctx.R0 = ctx.R0 & ctx.R1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20c4c5eu, true);
                goto L_20c4c5e;
        // Set path: the same address arithmetic as the clear path, but the mask is ORed into the
        // word.
        L_20c4c52:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4c40u, 6, true);
                ctx.R1 = 0x5u;
                ctx.R1 = ctx.R1 << 6;
                ctx.R5 = ctx.R4 + ctx.R1;
                ctx.R2 = ctx.R3 << 2;
                ctx.R1 = Loads.Word(ctx.R5 + ctx.R2);
                ctx.R0 = ctx.R0 | ctx.R1;
        // Both paths meet here with R5 + R2 as the address and R0 as the updated word; the next
        // line stores it.
        L_20c4c5e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4c40u, 1, true) + CPUTiming.FetchCycles(0x20c4c60u, 7, true);
                Memory.Write32(ctx.R5 + ctx.R2, ctx.R0);
                // 0x1a << 4 is 0x1a0, the offset of the status word whose bits 0x20 and 0x40 are
                // maintained below.
                ctx.R0 = 0x1au;
                ctx.R0 = ctx.R0 << 4;
                ctx.R0 = Loads.Word(ctx.R4 + ctx.R0);
                // Shifting left 26 and then right 31 isolates bit 5 (mask 0x20) as 0 or 1.
                ctx.R0 = ctx.R0 << 26;
                ctx.R0 = ctx.R0 >> 31;
                // The extracted bit is compared with 1, so R0 ends up 1 when bit 0x20 is set and 0
                // when it is clear.
                ctx.Z = ctx.R0 - 0x1u == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20c4c72u, true);
                    goto L_20c4c72;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4c60u, 2, true);
                ctx.R0 = 0x1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20c4c74u, true);
                goto L_20c4c74;
        L_20c4c72:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4c60u, 1, true);
                ctx.R0 = 0x0u;
        L_20c4c74:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4c60u, 2, true);
                {uint _lhs = ctx.R0; uint _rhs = 0x0u; uint _res = _lhs - _rhs;
                    // When bit 0x20 is clear the code goes to L_20c4cb6, which clears both 0x20
                    // and 0x40.
                    ctx.Z = _res == 0u;
                    ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _res)) < 0;}
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20c4cb6u, true);
                    goto L_20c4cb6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4c60u, 4, true) + CPUTiming.FetchCycles(0x20c4c80u, 9, true);
                // Bit 0x20 is set here, so ORing 0x20 rewrites the word unchanged. R1 keeps 0x1a0
                // for the store that sets 0x40 further down.
                ctx.R1 = 0x1au;
                ctx.R1 = ctx.R1 << 4;
                ctx.R2 = Loads.Word(ctx.R4 + ctx.R1);
                ctx.R0 = 0x20u;
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write32(ctx.R4 + ctx.R1, ctx.R0);
                // The pointer at offset 0x94 of the block is followed, and the halfword at offset
                // 10 of its target is tested for bit 0x10.
                ctx.R0 = ctx.R4;
                {uint _lhs = ctx.R0; uint _rhs = 0x94u; uint _res = _lhs + _rhs;
                    ctx.V = (int)((_lhs ^ _res) & (_rhs ^ _res)) < 0;
                    ctx.R0 = _res;}
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R2 = Loads.Halfword(ctx.R0 + 10u);
                ctx.R0 = 0x10u;
                {uint _v11 = ctx.R0 & ctx.R2;
                    ctx.Z = _v11 == 0u;}
                // When bit 0x10 is clear, 0x40 is cleared at L_20c4ca8 and the routine returns.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20c4ca8u, true);
                    goto L_20c4ca8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4c80u, 6, true);
                // The second condition for 0x40 is a nonzero word at offset 12 of the structure
                // that offset 0x9c of the block points to.
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0x9cu;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R0 = Loads.Word(ctx.R0 + 12u);
                {uint _lhs = ctx.R0; uint _rhs = 0x0u; uint _res = _lhs - _rhs;
                    ctx.Z = _res == 0u;
                    ctx.C = _lhs >= _rhs;
                    ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _res)) < 0;}
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20c4ca8u, true);
                    goto L_20c4ca8;
                }
                // Both conditions hold, so bit 0x40 of the status word is set; R1 still holds the
                // 0x1a0 offset.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20c4c80u, 1, true) + CPUTiming.FetchCycles(0x20c4ca0u, 4, true);
                ctx.R2 = Loads.Word(ctx.R4 + ctx.R1);
                ctx.R0 = 0x40u;
                {uint _v12 = ctx.R0 | ctx.R2;
                    ctx.N = (int)_v12 < 0;
                    ctx.Z = _v12 == 0u;
                    ctx.R0 = _v12;}
                Memory.Write32(ctx.R4 + ctx.R1, ctx.R0);
                // Emulates pop {R3,R4,R5,PC}, restoring the saved registers and taking the return
                // target from the slot written at entry.
                uint sp10 = ctx.R13;
                uint sp1v = sp10;
                ctx.R3 = Memory.Read32(sp1v);
                ctx.R4 = Memory.Read32(sp1v + 4u);
                ctx.R5 = Memory.Read32(sp1v + 8u);
                uint _pc2; _pc2 = Memory.Read32(sp1v + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp1v, 4, false);
                ctx.R13 = sp10 + 0x10u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_pc2, (_pc2 & 1u) != 0u);
                // A popped target other than the entry return address is first matched against
                // this routine's labels.
                if ((_pc2 & ~1u) != __retaddr_as) {
                    switch (_pc2 & ~1u) {
                        case 0x20c4c52u: goto L_20c4c52;
                        case 0x20c4c5eu: goto L_20c4c5e;
                        case 0x20c4c72u: goto L_20c4c72;
                        case 0x20c4c74u: goto L_20c4c74;
                        case 0x20c4ca8u: goto L_20c4ca8;
                        case 0x20c4cb6u: goto L_20c4cb6;
                        case 0x20c4cc6u: goto L_20c4cc6;
                    }
                    // The unsigned subtraction wraps for lower addresses, so one compare covers
                    // the range 0x20c4c2e up to 0x20c4cc8. A target inside that range that is not
                    // a label throws.
                    if ((_pc2 & ~1u) - 0x20c4c2eu < 0x9au) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C4C2C", 0x20c4ca6u, _pc2);
                    // A target outside the routine is reached through IndirectJump; TailJump then
                    // gets the current R14 and the entry return address.
                    uint rt_as = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _pc2);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, rt_as, __retaddr_as);
                }
                // CPSR bit 5 (the Thumb state bit) is set from bit 0 of R14, and all other CPSR
                // bits are kept.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xff);
                return;
        L_20c4ca8:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20c4ca0u, 7, true);
                // 0x1a << 4 gives 0x1a0; the carry is bit 28 of 0x1a, which is 0.
                ctx.R1 = 0x1au;
                {uint _v6 = ctx.R1 << 4;
                    ctx.C = (ctx.R1 & 0x10000000u) != 0;
                    ctx.R1 = _v6;}
                ctx.R2 = Loads.Word(ctx.R4 + ctx.R1);
                ctx.R0 = 0x40u;
                {uint _v8 = ctx.R2 & ~ctx.R0;
                    ctx.N = (int)_v8 < 0;
                    ctx.Z = _v8 == 0u;
                    ctx.R2 = _v8;}
                Memory.Write32(ctx.R4 + ctx.R1, ctx.R2);
                uint sp11 = ctx.R13;
                uint sp2v = sp11;
                ctx.R3 = Memory.Read32(sp2v);
                ctx.R4 = Memory.Read32(sp2v + 4u);
                ctx.R5 = Memory.Read32(sp2v + 8u);
                uint _pc3; _pc3 = Memory.Read32(sp2v + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp2v, 4, false);
                ctx.R13 = sp11 + 0x10u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_pc3, (_pc3 & 1u) != 0u);
                if ((_pc3 & ~1u) != __retaddr_as) {
                    switch (_pc3 & ~1u) {
                        case 0x20c4c52u: goto L_20c4c52;
                        case 0x20c4c5eu: goto L_20c4c5e;
                        case 0x20c4c72u: goto L_20c4c72;
                        case 0x20c4c74u: goto L_20c4c74;
                        case 0x20c4ca8u: goto L_20c4ca8;
                        case 0x20c4cb6u: goto L_20c4cb6;
                        case 0x20c4cc6u: goto L_20c4cc6;
                    }
                    if ((_pc3 & ~1u) - 0x20c4c2eu < 0x9au) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C4C2C", 0x20c4cb4u, _pc3);
                    uint rt_as = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _pc3);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, rt_as, __retaddr_as);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xff);
                return;
        L_20c4cb6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4ca0u, 5, true) + CPUTiming.FetchCycles(0x20c4cc0u, 3, true);
                // Bit 0x20 was clear, so 0x20 and 0x40 are both cleared before falling into the
                // shared epilogue.
                ctx.R1 = 0x1au;
                {uint _v9 = ctx.R1 << 4;
                    ctx.C = (ctx.R1 & 0x10000000u) != 0;
                    ctx.R1 = _v9;}
                ctx.R2 = Loads.Word(ctx.R4 + ctx.R1);
                ctx.R0 = 0x20u;
                ctx.R2 = ctx.R2 & ~ctx.R0;
                ctx.R0 = 0x40u;
                {uint _v10 = ctx.R2 & ~ctx.R0;
                    ctx.N = (int)_v10 < 0;
                    ctx.Z = _v10 == 0u;
                    ctx.R2 = _v10;}
                Memory.Write32(ctx.R4 + ctx.R1, ctx.R2);
        // Shared epilogue, also reached directly when the block pointer at offset 0x30 is null.
        L_20c4cc6:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20c4cc0u, 1, true);
                uint sp13 = ctx.R13;
                uint sp3v = sp13;
                ctx.R3 = Memory.Read32(sp3v);
                ctx.R4 = Memory.Read32(sp3v + 4u);
                ctx.R5 = Memory.Read32(sp3v + 8u);
                uint _pc4; _pc4 = Memory.Read32(sp3v + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp3v, 4, false);
                ctx.R13 = sp13 + 0x10u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_pc4, (_pc4 & 1u) != 0u);
                if ((_pc4 & ~1u) != __retaddr_as) {
                    switch (_pc4 & ~1u) {
                        case 0x20c4c52u: goto L_20c4c52;
                        case 0x20c4c5eu: goto L_20c4c5e;
                        case 0x20c4c72u: goto L_20c4c72;
                        case 0x20c4c74u: goto L_20c4c74;
                        case 0x20c4ca8u: goto L_20c4ca8;
                        case 0x20c4cb6u: goto L_20c4cb6;
                        case 0x20c4cc6u: goto L_20c4cc6;
                    }
                    if ((_pc4 & ~1u) - 0x20c4c2eu < 0x9au) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C4C2C", 0x20c4cc6u, _pc4);
                    uint rt_as = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _pc4);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, rt_as, __retaddr_as);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xff);
            }

            // 20c4cc8_to_20c4cea
            public static void FUN_020C4CC8(LibRecomp.RecompContext ctx) {
                // Entry for the routine at 0x20c4cc8. R0 is the object whose fields at 0x30 and
                // 0x38 are each handed to a routine when nonzero, then reset to zero.
                LibRecomp.ARM9.Recomp.NoteEntry(0x20c4cc8u);
                uint __retaddr_as = ctx.R14 & ~1u;
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20c4cd6u)) goto L_20c4cd6;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20c4cdau)) goto L_20c4cda;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20c4ce4u)) goto L_20c4ce4;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20c4ce8u)) goto L_20c4ce8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4cc0u, 5, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20c4cc8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20c4cc8u);
                // Emulates push {R4,LR}: two words go 8 bytes below SP.
                uint sp0 = ctx.R13;
                uint spv = sp0 - 0x8u;
                Memory.Write32(spv + 0u, ctx.R4);
                Memory.Write32(spv + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spv, 2, true);
                ctx.R13 = sp0 - 0x8u;
                // R4 keeps the object, because R0 is overwritten by the field loads and by the
                // calls.
                ctx.R4 = ctx.R0;
                ctx.R0 = Loads.Word(ctx.R4 + 0x30u);
                {uint _lhs = ctx.R0; uint _rhs = 0x0u; uint _res = _lhs - _rhs;
                    ctx.N = (int)_res < 0;
                    ctx.Z = _res == 0u;
                    ctx.C = _lhs >= _rhs;
                    ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _res)) < 0;}
                // A zero field at 0x30 skips both the call and the clearing store.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20c4cdau, true);
                    goto L_20c4cda;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4cc0u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20c4764u, true);
                // R14 is set to the resume address 0x20c4cd6 with bit 0 set for Thumb state. R0
                // still holds the field value, so FUN_020C4764 receives that pointer.
                ctx.R14 = 0x20c4cd7u;
        // The active-call entry marks 0x20c4cd6 as a resume point. If the call ends in an unwind
        // that cannot resume here, the routine returns at once and skips the rest.
        LibRecomp.ARM9.Recomp.PushActiveCall(0x20c4cd6u);
        Funcs.FUN_020C4764(ctx); LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20c4cd6u)) return;
        L_20c4cd6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4cc0u, 2, true);
                // Field 0x30 is zeroed only after the call has returned, and only when it was
                // nonzero.
                ctx.R0 = 0x0u;
                Memory.Write32(ctx.R4 + 0x30u, ctx.R0);
        L_20c4cda:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4cc0u, 3, true);
                // The field at 0x38 gets the same treatment: FUN_020C4918 receives it when
                // nonzero, and the field is zeroed afterwards.
                ctx.R0 = Loads.Word(ctx.R4 + 0x38u);
                {uint _lhs = ctx.R0; uint _rhs = 0x0u; uint _res = _lhs - _rhs;
                    ctx.N = (int)_res < 0;
                    ctx.Z = _res == 0u;
                    ctx.C = _lhs >= _rhs;
                    ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _res)) < 0;}
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20c4ce8u, true);
                    goto L_20c4ce8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4ce0u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20c4918u, true);
                ctx.R14 = 0x20c4ce5u;
        LibRecomp.ARM9.Recomp.PushActiveCall(0x20c4ce4u);
        Funcs.FUN_020C4918(ctx); LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20c4ce4u)) return;
        L_20c4ce4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4ce0u, 2, true);
                {uint _v1 = 0x0u;
                    ctx.N = (int)_v1 < 0;
                    ctx.Z = _v1 == 0u;
                    ctx.R0 = _v1;}
                Memory.Write32(ctx.R4 + 0x38u, ctx.R0);
        L_20c4ce8:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20c4ce0u, 1, true);
                // Emulates pop {R4,PC}: R4 is restored and the return target is read from the slot
                // written at entry.
                uint sp1 = ctx.R13;
                uint sp1v = sp1;
                ctx.R4 = Memory.Read32(sp1v);
                uint _pc2; _pc2 = Memory.Read32(sp1v + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp1v, 2, false);
                ctx.R13 = sp1 + 0x8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_pc2, (_pc2 & 1u) != 0u);
                if ((_pc2 & ~1u) != __retaddr_as) {
                    switch (_pc2 & ~1u) {
                        // Only L_20c4cda and L_20c4ce8 are accepted as internal targets of the
                        // popped PC.
                        case 0x20c4cdau: goto L_20c4cda;
                        case 0x20c4ce8u: goto L_20c4ce8;
                    }
                    // The wrapping unsigned compare covers 0x20c4cca up to 0x20c4cea; any other
                    // address inside the routine throws.
                    if ((_pc2 & ~1u) - 0x20c4ccau < 0x20u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C4CC8", 0x20c4ce8u, _pc2);
                    uint rt_as = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _pc2);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, rt_as, __retaddr_as);
                }
                // The Thumb state bit is taken from bit 0 of the popped return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_pc2 & 1u) << 5), 0xff);
            }
        }
    }
}
