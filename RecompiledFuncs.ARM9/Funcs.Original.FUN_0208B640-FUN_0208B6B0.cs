using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Reads the active entry index from 0x21a5c98+0x68. If bit 0 of that entry's byte at
            /// 0x21a5f00 is set, the buffer at sp+0x70 is filled by FUN_0206B9A8 and its halfword
            /// at +8 is doubled. Otherwise the buffer at sp is used and the halfword is kept as is.
            /// The result is written at 0x21a5f36 in the same entry.
            /// </summary>
            public static void FUN_0208B640(RecompContext ctx)
            {
                Recomp.NoteEntry(0x208b640u);
                // This is the caller's return address with the Thumb bit cleared. At the pop it is
                // compared with the popped PC to recognise an ordinary return.
                uint lr_1 = ctx.R14 & ~1u;
                // On resume, control jumps straight to the label for the saved address. Each
                // address is either the return point of a call or a branch target inside this
                // routine.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x208b664u)) goto L0;
                    if (Recomp.TakePendingResume(0x208b66eu)) goto L1;
                    if (Recomp.TakePendingResume(0x208b674u)) goto L2;
                    if (Recomp.TakePendingResume(0x208b680u)) goto L3;
                    if (Recomp.TakePendingResume(0x208b68au)) goto L4;
                    if (Recomp.TakePendingResume(0x208b68cu)) goto L5;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x208b640u, 12, true);
                Recomp.NoteBlock(ctx, 0x208b640u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x208b640u);
                // PUSH {r3, r4, r5, lr}
                {
                    uint addr = ctx.R13 - 0x10u;
                    Memory.Write32(addr, ctx.R3);
                    Memory.Write32(addr + 4u, ctx.R4);
                    Memory.Write32(addr + 8u, ctx.R5);
                    Memory.Write32(addr + 12u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
                }
                // SP moves only after the four writes, which all use the address computed before
                // the push.
                ctx.R13 = (ctx.R13) - 0x10u;
                // SUB sp, sp, #0xe0
                ctx.R13 = ctx.R13 - 0xe0;
                // LDR r0, =0x21a5c98 (pool @ 0x208b6a0)
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208b6a0u);
                ctx.R0 = 0x21a5c98u;
                // MOV r4, #1
                ctx.R4 = 0x1u;
                // LDR r2, [r0, #0x68]
                ctx.R2 = Loads.Word(ctx.R0 + 0x68u);
                // MOV r0, #0xb0   ; 176
                ctx.R0 = 0xb0;
                // MOV r1, r2
                ctx.R1 = ctx.R2;
                // MUL r1, r0, r1
                ctx.R1 = ctx.R0 * ctx.R1;
                // LDR r0, =0x21a5f00 (pool @ 0x208b6a4)
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208b6a4u);
                // The byte offset is index times 176. For index 2 the offset is 0x160, so the flag
                // is read at 0x21a6060 and the result is later stored at 0x21a6096.
                ctx.R0 = 0x21a5f00u;
                // LDRB r0, [r0, r1]
                ctx.R0 = Memory.Read8(ctx.R0 + ctx.R1);
                // TST r0, r4
                { uint r = (ctx.R0 & ctx.R4); ctx.Z = (r == 0); }
                // BEQ 0x208b674
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x208b674u, true);
                    goto L2;
                }
                
                Scheduler.Cycles += CPUTiming.FetchCycles(0x208b640u, 4, true) + CPUTiming.FetchCycles(0x208b660u, 2, true);
                // LDR r2, =0x21a5eea (pool @ 0x208b6a8)
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208b6a8u);
                ctx.R2 = 0x21a5eeau;
                // ADD r5, sp, #0x70
                ctx.R5 = (ctx.R13) + 0x70u;
                // LDRSH r1, [r2, r1]
                ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
                // ADDS r0, r5, #0
                { uint lhs = ctx.R5; uint rhs = 0x0u; uint res = (lhs + rhs); ctx.N = ((int)res < 0); ctx.Z = (res == 0); ctx.C = (res < lhs); ctx.V = (((int)((lhs ^ res) & (rhs ^ res)) < 0)); ctx.R0 = res; }
                // BL FUN_0206b9a8
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206b9a8u, true);
                // Bit 0 is set so the return is taken in Thumb state.
                ctx.R14 = 0x208b665u; /*return 0x208b664*/
                Recomp.PushActiveCall(0x208b664u);
                Funcs.FUN_0206B9A8(ctx);
                Recomp.PopActiveCall();
                // While unwinding, only the frame whose return point is the resume target carries
                // on. Every other frame returns at once.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x208b664u)) return;
                L0: ;
                // The word at sp+0xdc is offset 0x6c of the buffer at sp+0x70. The comparison
                // value is r4 - 3 = -2 (0xFFFFFFFE), which holds only because r4 still contains 1
                // after the call; the ARM calling convention preserves r4-r11 across calls.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x208b660u, 4, true);
                // LDR r1, [sp, #0xdc]
                ctx.R1 = Loads.Word(ctx.R13 + 0xdcu);
                // SUB r0, r4, #3
                ctx.R0 = ctx.R4 - 0x3u;
                // CMP r1, r0
                { uint a = ctx.R1; uint b = ctx.R0; uint r = (a - b); ctx.Z = (r == 0); }
                // BNE 0x208b66e
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x208b66eu, true);
                    goto L1;
                }
                
                Scheduler.Cycles += CPUTiming.FetchCycles(0x208b660u, 1, true);
                // MOV r5, #0
                ctx.R5 = 0x0u;
                L1: ;
                // Only the bit-set path doubles the halfword. The bit-clear path stores it
                // unchanged.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x208b660u, 3, true);
                // LDRH r0, [r5, #8]
                ctx.R0 = Loads.Halfword(ctx.R5 + 0x8u);
                // LSL r3, r0, #1
                ctx.R3 = ctx.R0 << 0x1;
                // B 0x208b68c
                Scheduler.Cycles += CPUTiming.JumpCycles(0x208b68cu, true);
                goto L5;
                L2: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x208b660u, 6, true);
                // LDR r2, =0x21a5eea (pool @ 0x208b6a8)
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208b6a8u);
                ctx.R2 = 0x21a5eeau;
                // MOV r5, sp
                ctx.R5 = ctx.R13;
                // LDRSH r1, [r2, r1]
                ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
                // ADDS r0, r5, #0
                { uint lhs = ctx.R5; uint rhs = 0x0u; uint res = (lhs + rhs); ctx.N = ((int)res < 0); ctx.Z = (res == 0); ctx.C = (res < lhs); ctx.V = (((int)((lhs ^ res) & (rhs ^ res)) < 0)); ctx.R0 = res; }
                // BL FUN_0206b9a8
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206b9a8u, true);
                ctx.R14 = 0x208b681u; /*return 0x208b680*/
                Recomp.PushActiveCall(0x208b680u);
                Funcs.FUN_0206B9A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x208b680u)) return;
                L3: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x208b680u, 4, true);
                // LDR r1, [sp, #0x6c]
                ctx.R1 = Loads.Word(ctx.R13 + 0x6cu);
                // SUB r0, r4, #3
                ctx.R0 = ctx.R4 - 0x3u;
                // CMP r1, r0
                { uint a = ctx.R1; uint b = ctx.R0; uint r = (a - b); ctx.Z = (r == 0); }
                // BNE 0x208b68a
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x208b68au, true);
                    goto L4;
                }
                
                Scheduler.Cycles += CPUTiming.FetchCycles(0x208b680u, 1, true);
                // MOV r5, #0
                ctx.R5 = 0x0u;
                L4: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x208b680u, 1, true);
                // LDRH r3, [r5, #8]
                ctx.R3 = Loads.Halfword(ctx.R5 + 0x8u);
                L5: ;
                // The entry index is read again here because the signed-halfword load overwrote r1
                // and the call may clobber r0-r3. Only the low 16 bits of r3 are stored.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x208b680u, 9, true) + 1;
                // LDR r0, =0x21a5c98 (pool @ 0x208b6a0)
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208b6a0u);
                ctx.R0 = 0x21a5c98u;
                // LDR r1, [r0, #0x68]
                ctx.R1 = Loads.Word(ctx.R0 + 0x68u);
                // MOV r0, #0xb0   ; 176
                ctx.R0 = 0xb0;
                // ADDS r2, r1, #0
                { uint lhs = ctx.R1; uint rhs = 0x0u; uint res = (lhs + rhs); ctx.C = (res < lhs); ctx.V = (((int)((lhs ^ res) & (rhs ^ res)) < 0)); ctx.R2 = res; }
                // MULS r2, r0, r2
                ctx.R2 = ctx.R0 * ctx.R2;
                // MULS updates only N and Z. C and V keep the values the ADDS above produced.
                ctx.N = ((int)ctx.R2 < 0);
                ctx.Z = (ctx.R2 == 0);
                // LDR r0, =0x21a5f36 (pool @ 0x208b6ac)
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208b6acu);
                ctx.R0 = 0x21a5f36u;
                // STRH r3, [r0, r2]
                Memory.Write16(ctx.R0 + ctx.R2, (ushort)ctx.R3);
                // ADD sp, sp, #0xe0
                ctx.R13 = ctx.R13 + 0xe0;
                // POP {r3, r4, r5, pc}
                uint popPc;
                {
                    uint addr = ctx.R13;
                    ctx.R3 = Memory.Read32(addr);
                    ctx.R4 = Memory.Read32(addr + 4u);
                    ctx.R5 = Memory.Read32(addr + 8u);
                    popPc = Memory.Read32(addr + 12u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
                    ctx.R13 = addr + 0x10u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(popPc, (popPc & 1) != 0);
                    // Popping the caller's own return address is the ordinary exit.
                    if ((popPc & ~1u) == lr_1) goto L6;
                    switch (popPc & ~1u)
                    {
                        case 0x208b66e: goto L1;
                        case 0x208b674: goto L2;
                        case 0x208b68a: goto L4;
                        case 0x208b68c: goto L5;
                        default:
                            // A target inside this routine that is not one of the listed labels
                            // raises a jump error.
                            if ((popPc & ~1u) >= 0x208b642u && (popPc & ~1u) < 0x208b6b0u) throw Recomp.JumpError("FUN_0208B640", 0x208b69cu, popPc);
                            var savedLr = ctx.R14;
                            // A target outside the routine runs as an indirect jump. Control then
                            // goes back to the caller as a tail jump.
                            Recomp.IndirectJump(ctx, popPc);
                            Recomp.TailJump(ctx, savedLr, lr_1);
                            break;
                    }
                }
                // CPSR bit 5 (Thumb) is copied from bit 0 of the return address before returning.
                L6:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popPc & 1u) << 5), 0xFF);
            }
            
            /// <summary>
            /// r0 points at a record, r1 is a selector and r2 is a byte value. When r1 is 15, the
            /// selector is replaced by byte 0x14 of a buffer that FUN_0206B9A8 fills for the entry
            /// indexed at 0x21a5c98+0x64. This index word is at +0x64, not +0x68 as in
            /// FUN_0208B640.
            /// </summary>
            public static void FUN_0208B6B0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x208b6b0u);
                uint lr_1 = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x208b6d2u)) goto L0;
                    if (Recomp.TakePendingResume(0x208b6dcu)) goto L1;
                    if (Recomp.TakePendingResume(0x208b6deu)) goto L2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x208b6a0u, 6, true);
                Recomp.NoteBlock(ctx, 0x208b6b0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x208b6b0u);
                // PUSH {r3, r4, r5, r6, r7, lr}
                {
                    uint addr = ctx.R13 - 0x18u;
                    Memory.Write32(addr, ctx.R3);
                    Memory.Write32(addr + 4u, ctx.R4);
                    Memory.Write32(addr + 8u, ctx.R5);
                    Memory.Write32(addr + 12u, ctx.R6);
                    Memory.Write32(addr + 16u, ctx.R7);
                    Memory.Write32(addr + 20u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
                }
                // The 0x70-byte frame holds one buffer at sp; its word at +0x6c is tested after
                // the call.
                ctx.R13 = (ctx.R13) - 0x18u;
                // SUB sp, sp, #0x70
                ctx.R13 = ctx.R13 - 0x70;
                // MOV r5, r0
                ctx.R5 = ctx.R0;
                // MOV r7, r2
                ctx.R7 = ctx.R2;
                // CMP r1, #0xf
                { uint a = ctx.R1; uint b = (0xfu); uint r = (a - b); ctx.Z = (r == 0); }
                // BNE 0x208b6de
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x208b6deu, true);
                    goto L2;
                }
                
                Scheduler.Cycles += CPUTiming.FetchCycles(0x208b6a0u, 2, true) + CPUTiming.FetchCycles(0x208b6c0u, 9, true);
                // LDR r1, =0x21a5c98 (pool @ 0x208b6fc)
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208b6fcu);
                ctx.R1 = 0x21a5c98u;
                // MOV r6, sp
                ctx.R6 = ctx.R13;
                // LDR r2, [r1, #0x64]
                ctx.R2 = Loads.Word(ctx.R1 + 0x64u);
                // MOV r4, #0xb0   ; 176
                ctx.R4 = 0xb0;
                // MOV r1, r2
                ctx.R1 = ctx.R2;
                // LDR r2, =0x21a5eea (pool @ 0x208b700)
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208b700u);
                ctx.R2 = 0x21a5eeau;
                // MUL r1, r4, r1
                ctx.R1 = ctx.R4 * ctx.R1;
                // LDRSH r1, [r2, r1]
                ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
                // ADDS r0, r6, #0
                { uint lhs = ctx.R6; uint rhs = 0x0u; uint res = (lhs + rhs); ctx.N = ((int)res < 0); ctx.Z = (res == 0); ctx.C = (res < lhs); ctx.V = (((int)((lhs ^ res) & (rhs ^ res)) < 0)); ctx.R0 = res; }
                // BL FUN_0206b9a8
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206b9a8u, true);
                ctx.R14 = 0x208b6d3u; /*return 0x208b6d2*/
                Recomp.PushActiveCall(0x208b6d2u);
                Funcs.FUN_0206B9A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x208b6d2u)) return;
                L0: ;
                // r4 still holds 176 from before the call, so 176 - 0xB2 gives -2, the same value
                // FUN_0208B640 compares word 0x6c of its buffer against.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x208b6c0u, 4, true);
                // LDR r0, [sp, #0x6c]
                ctx.R0 = Loads.Word(ctx.R13 + 0x6cu);
                // SUB r4, r4, #0xb2
                ctx.R4 = ctx.R4 - 0xb2;
                // CMP r0, r4
                { uint a = ctx.R0; uint b = ctx.R4; uint r = (a - b); ctx.Z = (r == 0); }
                // BNE 0x208b6dc
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x208b6dcu, true);
                    goto L1;
                }
                
                Scheduler.Cycles += CPUTiming.FetchCycles(0x208b6c0u, 1, true);
                // MOV r6, #0
                ctx.R6 = 0x0u;
                L1: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x208b6c0u, 1, true);
                // LDRB r1, [r6, #0x14]
                ctx.R1 = Memory.Read8(ctx.R6 + 0x14u);
                // r1 here is either the caller's selector (any value but 15) or the byte read at
                // offset 0x14.
                L2: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x208b6c0u, 1, true) + CPUTiming.FetchCycles(0x208b6e0u, 14, true) + 1;
                // LDR r0, =0x21a5c98 (pool @ 0x208b6fc)
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208b6fcu);
                ctx.R0 = 0x21a5c98u;
                // LDR r2, [r0, #0x64]
                ctx.R2 = Loads.Word(ctx.R0 + 0x64u);
                // MOV r0, #0xb0   ; 176
                ctx.R0 = 0xb0;
                // ADDS r3, r2, #0
                { uint lhs = ctx.R2; uint rhs = 0x0u; uint res = (lhs + rhs); ctx.C = (res < lhs); ctx.V = (((int)((lhs ^ res) & (rhs ^ res)) < 0)); ctx.R3 = res; }
                // MUL r3, r0, r3
                ctx.R3 = ctx.R0 * ctx.R3;
                // LDR r0, =0x21a5f2b (pool @ 0x208b704)
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208b704u);
                // The selector byte goes to 0x21a5f2b and r7's low byte goes to 0x21a5ef9 in the
                // same entry. For index 1 these addresses are 0x21a5fdb and 0x21a5fa9.
                ctx.R0 = 0x21a5f2bu;
                // STRB r1, [r0, r3]
                Memory.Write8(ctx.R0 + ctx.R3, (byte)ctx.R1);
                // LDR r0, =0x21a5ef9 (pool @ 0x208b708)
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208b708u);
                // After these two writes, the record at r5 always gets 10 at +0xe and 1 in the
                // halfword at +0x10, whichever path was taken.
                ctx.R0 = 0x21a5ef9u;
                // STRB r7, [r0, r3]
                Memory.Write8(ctx.R0 + ctx.R3, (byte)ctx.R7);
                // MOV r0, #0xa
                ctx.R0 = 0xa;
                // STRB r0, [r5, #0xe]
                Memory.Write8(ctx.R5 + 0xeu, (byte)ctx.R0);
                // MOVS r0, #1
                ctx.R0 = 0x1;
                ctx.N = ((int)ctx.R0 < 0);
                ctx.Z = (ctx.R0 == 0);
                // STRH r0, [r5, #0x10]
                Memory.Write16(ctx.R5 + 0x10u, (ushort)ctx.R0);
                // ADD sp, sp, #0x70
                ctx.R13 = ctx.R13 + 0x70;
                // POP {r3, r4, r5, r6, r7, pc}
                uint popPc;
                {
                    uint addr = ctx.R13;
                    ctx.R3 = Memory.Read32(addr);
                    ctx.R4 = Memory.Read32(addr + 4u);
                    ctx.R5 = Memory.Read32(addr + 8u);
                    ctx.R6 = Memory.Read32(addr + 12u);
                    ctx.R7 = Memory.Read32(addr + 16u);
                    popPc = Memory.Read32(addr + 20u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
                    ctx.R13 = addr + 0x18u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(popPc, (popPc & 1) != 0);
                    // Popping the caller's own return address is the ordinary exit.
                    if ((popPc & ~1u) == lr_1) goto L3;
                    switch (popPc & ~1u)
                    {
                        case 0x208b6dc: goto L1;
                        case 0x208b6de: goto L2;
                        default:
                            // A target inside this routine that is not a listed label raises a
                            // jump error. Any other target is dispatched indirectly and then
                            // returns as a tail jump.
                            if ((popPc & ~1u) >= 0x208b6b2u && (popPc & ~1u) < 0x208b70cu) throw Recomp.JumpError("FUN_0208B6B0", 0x208b6fau, popPc);
                            var savedLr = ctx.R14;
                            Recomp.IndirectJump(ctx, popPc);
                            Recomp.TailJump(ctx, savedLr, lr_1);
                            break;
                    }
                }
                // CPSR bit 5 (Thumb) is copied from bit 0 of the return address before returning.
                L3:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popPc & 1u) << 5), 0xFF);
            }
        }
    }
}
