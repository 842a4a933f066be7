#nullable enable
#pragma warning disable CS0169 // unused fields
#pragma warning disable CS8625 // null literal conversions
#pragma warning disable CS0626 // extern members without attributes
#pragma warning disable CS0219 // assigned but unused locals
#pragma warning disable CS1591 // missing comments

using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.CPUTiming;
using Mem = NTRModern.ARM7.Memory;
using static NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Reserves 512 bytes of stack, passes that buffer and the low half of the word at R0+4
            /// to FUN_027E3660, then builds a type 0x24 record. If the halfword at result+4 is
            /// nonzero, the status is 1 and the record also carries the pool value and that
            /// halfword. If it is zero, only the type and status 0 are written.
            /// </summary>
            public static void FUN_027E92D8(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM7.Recomp.NoteEntry(41849560u);
                // This is the caller's return address with bit 0 (the Thumb flag) cleared. The
                // exit compares the popped return address against it to decide between a plain
                // return and an indirect jump.
                uint __tailTarget = ctx.R14 & 4294967294u;
                // Each decimal address here is the return point of one call below; for example,
                // 41849588 is 0x027E92F4. A pending resume jumps straight to that point and skips
                // the prologue, so the stack frame must already be in place from the earlier run.
                if (LibRecomp.ARM7.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41849588u)) { 
                        goto L_027e92f4; 
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41849604u)) { 
                        goto L_027e9304; 
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41849636u)) { 
                        goto L_027e9324; 
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41849640u)) { 
                        goto L_027e9328; 
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41849656u)) { 
                        goto L_027e9338; 
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41849660u)) { 
                        goto L_027e933c; 
                    }
                }
                // Cycles are charged before the event check, so an event that falls due inside
                // this first block is handled at entry, with the entry address 0x027E92D8.
                Cycles += 44;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41849560u);
                if (Cycles >= NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41849560u);
                // 027e92d8 push {r4, lr}
                var value = ctx.R13;
                // The push stores the lower register at the lower address: R4 at SP-8 and LR at
                // SP-4. SP is lowered only after both writes, which matches the two reads in the
                // final pop.
                uint addr = (uint)(value - 8);
                Mem.Write32(addr, (uint)ctx.R4);
                Mem.Write32(addr + 4, (uint)ctx.R14);
                // Storing several consecutive words costs less than separate accesses, so the
                // discount is subtracted from the cycle count.
                Cycles -= SequentialSaving(addr, 2);
                ctx.R13 = value - 8;
                // 027e92dc sub sp, sp, #0x200
                ctx.R13 -= 512;
                // 027e92e0 ldr r1, [r0, #4]
                ctx.R1 = Word(ctx.R0 + 4);
                // 027e92e4 mov r0, sp
                ctx.R0 = ctx.R13;
                // 027e92e8 lsl r1, r1, #0x10
                ctx.R1 <<= 16;
                // 027e92ec lsr r1, r1, #0x10
                ctx.R1 >>= 16;
                Cycles += 22;
                // 027e92f0 bl FUN_027e3660
                ctx.R14 = 0x027e92f4u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41849588u);
                Funcs.FUN_027E3660(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                // If unwinding is in progress and the resume point is not this call's return, the
                // rest of the routine must not run. Returning here passes the unwinding on to the
                // caller.
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41849588u)) return;
                L_027e92f4:
                // 027e92f4 ldrh r4, [r0, #4]
                Cycles += 14;
                // R4 carries this halfword across the FUN_038050B8 call into the record's field at
                // +6. This relies on the callee preserving R4, as the ARM calling convention
                // requires.
                ctx.R4 = Halfword(ctx.R0 + 4);
                // 027e92f8 cmp r4, #0
                { var rn = ctx.R4; var sub_op2 = 0u; var cmp_r = rn - sub_op2; ctx.N = (int)cmp_r < 0; ctx.Z = cmp_r == 0; ctx.C = rn >= sub_op2; ctx.V = (int)((rn ^ sub_op2) & (rn ^ cmp_r)) < 0; }
                // 027e92fc beq 0x027e9324
                if (ctx.Z) { Cycles += 22; goto L_027e9324; }
                Cycles += 4;
                Cycles += 4;
                // 027e9300 bl FUN_038050b8
                ctx.R14 = 0x027e9304u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41849604u);
                Funcs.FUN_038050B8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41849604u)) return;
                L_027e9304:
                // 027e9304 mov r1, #0x24
                Cycles += 90;
                // The record is written at the pointer FUN_038050B8 leaves in R0. Its layout is
                // type 0x24 at +0, status 1 at +2, the low 16 bits of the pool word at 0x027E9348
                // at +4, and R4 at +6.
                ctx.R1 = 36u;
                // 027e9308 strh r1, [r0]
                Mem.Write16(ctx.R0, (ushort)ctx.R1);
                // 027e930c mov r2, #1
                ctx.R2 = 1u;
                // 027e9310 ldr r1, [pc, #0x30] :0x027e9348
                ctx.R1 = Word(41849672u);
                // 027e9314 strh r2, [r0, #2]
                Mem.Write16(ctx.R0 + 2, (ushort)ctx.R2);
                // 027e9318 strh r1, [r0, #4]
                Mem.Write16(ctx.R0 + 4, (ushort)ctx.R1);
                // 027e931c strh r4, [r0, #6]
                Mem.Write16(ctx.R0 + 6, (ushort)ctx.R4);
                Cycles += 22;
                // 027e9320 b 0x027e9338
                goto L_027e9338;
                // This is the zero path. Only the type (0x24) and status 0 are written, and the
                // halfwords at +4 and +6 are left as they are.
                L_027e9324:
                Cycles += 4;
                Cycles += 4;
                // 027e9324 bl FUN_038050b8
                ctx.R14 = 0x027e9328u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41849640u);
                Funcs.FUN_038050B8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41849640u)) return;
                L_027e9328:
                // 027e9328 mov r1, #0x24
                Cycles += 44;
                ctx.R1 = 36u;
                // 027e932c strh r1, [r0]
                Mem.Write16(ctx.R0, (ushort)ctx.R1);
                // 027e9330 mov r1, #0
                ctx.R1 = 0u;
                // 027e9334 strh r1, [r0, #2]
                Mem.Write16(ctx.R0 + 2, (ushort)ctx.R1);
                L_027e9338:
                // 027e9338 bl FUN_0380506c
                Cycles += 4;
                Cycles += 4;
                ctx.R14 = 0x027e933cu;
                LibRecomp.ARM7.Recomp.PushActiveCall(41849660u);
                Funcs.FUN_0380506C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41849660u)) return;
                L_027e933c:
                // 027e933c add sp, sp, #0x200
                Cycles += 14;
                ctx.R13 += 512;
                // pop {r4, pc}
                { var top = ctx.R13; ctx.R4 = Mem.Read32(top + 0); ctx.R14 = Mem.Read32(top + 4); Cycles -= SequentialSaving(top, 2); ctx.R13 = top + 8; }
                // R14 now holds the return address taken from the stack slot that the push filled
                // with LR.
                var ra_tail_027e9344 = ctx.R14;
                Cycles += JumpCycles(ra_tail_027e9344, (ra_tail_027e9344 & 1u) != 0u);
                // A matching address is an ordinary return to the caller, so the code falls
                // through to the Thumb-bit update.
                if ((ra_tail_027e9344 & 0xfffffffeu) != __tailTarget) {
                    // A popped address that lands on one of this routine's own branch targets
                    // continues there in place.
                    switch (ra_tail_027e9344 & 0xfffffffeu) {
                        case 0x027e9324u: goto L_027e9324;
                        case 0x027e9338u: goto L_027e9338;
                    }
                    // The unsigned subtraction wraps addresses below 0x027E92DA to huge values, so
                    // one compare covers 0x027E92DA through 0x027E9347. Any other address inside
                    // this routine cannot be reached this way and throws.
                    if (((ra_tail_027e9344 & 0xfffffffeu) - 0x027e92dau) < 0x6eu) throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E92D8", 0x027e9344u, ra_tail_027e9344);
                    var __tailLr = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, ra_tail_027e9344);
                    // The LR value is saved before IndirectJump so that TailJump can still compare
                    // against the original caller.
                    LibRecomp.ARM7.Recomp.TailJump(ctx, __tailLr, __tailTarget);
                }
                // This copies bit 0 of the return address into CPSR bit 5 (the T flag). An odd
                // address resumes in Thumb state; an even address resumes in ARM state.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// This routine makes no calls, so it has no resume points. It sets R1=1 and R2=0, then
            /// jumps to the address stored in the pool word at 0x027E935C, while R0 and LR are
            /// passed through unchanged.
            /// </summary>
            public static void FUN_027E934C(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM7.Recomp.NoteEntry(41849676u);
                uint __tailTarget = ctx.R14 & 4294967294u;
                Cycles += 18;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41849676u);
                if (Cycles >= NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41849676u);
                // 027e934c ldr r12, [pc, #0x8] :0x027e935c
                ctx.R12 = Word(41849692u);
                // 027e9350 mov r1, #1
                ctx.R1 = 1u;
                // 027e9354 mov r2, #0
                ctx.R2 = 0u;
                // The jump target comes from R12, which was loaded from the pool word. It is a
                // runtime value, so it goes through the same return-or-indirect check used for a
                // popped PC.
                var ra_tail_027e9358 = ctx.R12;
                Cycles += JumpCycles(ra_tail_027e9358, (ra_tail_027e9358 & 1u) != 0u);
                if ((ra_tail_027e9358 & 0xfffffffeu) != __tailTarget) {
                    // This covers 0x027E934E through 0x027E935B, which is 0xD bytes inclusive.
                    if (((ra_tail_027e9358 & 0xfffffffeu) - 0x027e934eu) <= 0xdu) throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E934C", 0x027e9358u, ra_tail_027e9358);
                    var __tailLr = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, ra_tail_027e9358);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, __tailLr, __tailTarget);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ra_tail_027e9358 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Builds a type 0x28 record, with status 3 when the halfword at [pool+0x550] is not
            /// 11. Otherwise the status is 1 or 0, depending on the halfword at +4 of the result of
            /// FUN_027E2CFC or, failing that, FUN_027E3130. The frame is 32 bytes of saved
            /// registers plus 0x230 bytes of locals.
            /// </summary>
            public static void FUN_027E9360(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM7.Recomp.NoteEntry(41849696u);
                uint __tailTarget = ctx.R14 & 4294967294u;
                if (LibRecomp.ARM7.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41849732u)) { 
                        goto L_027e9384; 
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41849768u)) { 
                        goto L_027e93a8; 
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41849808u)) { 
                        goto L_027e93d0; 
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41849832u)) { 
                        goto L_027e93e8; 
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41849860u)) { 
                        goto L_027e9404; 
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41849888u)) { 
                        goto L_027e9420; 
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41849944u)) { 
                        goto L_027e9458; 
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41849960u)) { 
                        goto L_027e9468; 
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41849976u)) { 
                        goto L_027e9478; 
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41850000u)) { 
                        goto L_027e9490; 
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41850016u)) { 
                        goto L_027e94a0; 
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41850024u)) { 
                        goto L_027e94a8; 
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41850028u)) { 
                        goto L_027e94ac; 
                    }
                }
                Cycles += 54;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41849696u);
                if (Cycles >= NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41849696u);
                // 027e9360 push {r3, r4, r5, r6, r7, r8, r9, lr}
                var value = ctx.R13;
                // Eight registers take 32 bytes, stored in ascending register order from SP-32 up
                // to LR at SP-4.
                uint addr = (uint)(value - 32);
                Mem.Write32(addr, (uint)ctx.R3);
                Mem.Write32(addr + 4, (uint)ctx.R4);
                Mem.Write32(addr + 8, (uint)ctx.R5);
                Mem.Write32(addr + 12, (uint)ctx.R6);
                Mem.Write32(addr + 16, (uint)ctx.R7);
                Mem.Write32(addr + 20, (uint)ctx.R8);
                Mem.Write32(addr + 24, (uint)ctx.R9);
                Mem.Write32(addr + 28, (uint)ctx.R14);
                Cycles -= SequentialSaving(addr, 8);
                ctx.R13 = value - 32;
                // 027e9364 sub sp, sp, #0x230
                ctx.R13 -= 560;
                // 027e9368 ldr r1, [pc, #0x148] :0x027e94b8
                ctx.R1 = Word(41850040u);
                // 027e936c mov r8, r0
                ctx.R8 = ctx.R0;
                // 027e9370 ldr r9, [r1, #0x550]
                ctx.R9 = Word(ctx.R1 + 1360);
                // 027e9374 mov r4, #1
                ctx.R4 = 1u;
                // 027e9378 mov r5, #0
                ctx.R5 = 0u;
                // 027e937c add r6, sp, #0x30
                ctx.R6 = ctx.R13 + 48;
                // From here on, R4 holds 1 and R5 holds 0, and they are used as constants after
                // each call. R6 points to the 512-byte buffer at sp+0x30, since 0x230 - 0x30 =
                // 0x200.
                Cycles += 4;
                // 027e9380 bl FUN_038050b8
                ctx.R14 = 0x027e9384u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41849732u);
                Funcs.FUN_038050B8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41849732u)) return;
                L_027e9384:
                // 027e9384 mov r7, r0
                Cycles += 40;
                // R7 keeps the record pointer for the whole routine, because R0 is overwritten by
                // every later call.
                ctx.R7 = ctx.R0;
                // 027e9388 mov r1, #0x28
                ctx.R1 = 40u;
                // 027e938c strh r1, [r7]
                Mem.Write16(ctx.R7, (ushort)ctx.R1);
                // 027e9390 ldrh r1, [r9]
                ctx.R1 = Halfword(ctx.R9);
                // 027e9394 cmp r1, #0xb
                { var rn = ctx.R1; var sub_op2 = 11u; var cmp_r = rn - sub_op2; ctx.N = (int)cmp_r < 0; ctx.Z = cmp_r == 0; ctx.C = rn >= sub_op2; ctx.V = (int)((rn ^ sub_op2) & (rn ^ cmp_r)) < 0; }
                // 027e9398 beq 0x027e93a8
                if (ctx.Z) { Cycles += 22; goto L_027e93a8; }
                // If the halfword is not 11, the routine sends the record right away with status
                // 3. Fields +4 and +6 are not written on this path.
                Cycles += 26;
                // 027e939c mov r1, #3
                ctx.R1 = 3u;
                // 027e93a0 strh r1, [r7, #2]
                Mem.Write16(ctx.R7 + 2, (ushort)ctx.R1);
                Cycles += 22;
                // 027e93a4 b 0x027e94a8
                goto L_027e94a8;
                // This passes 1 in R1 when the word at R8+4 equals 1, and 0 otherwise. The shift
                // pair keeps only the low 16 bits of that value.
                L_027e93a8:
                Cycles += 42;
                // 027e93a8 ldr r0, [r8, #4]
                ctx.R0 = Word(ctx.R8 + 4);
                // 027e93ac mov r2, r5
                ctx.R2 = ctx.R5;
                // 027e93b0 cmp r0, #1
                { var rn = ctx.R0; var sub_op2 = 1u; var cmp_r = rn - sub_op2; ctx.N = (int)cmp_r < 0; ctx.Z = cmp_r == 0; ctx.C = rn >= sub_op2; ctx.V = (int)((rn ^ sub_op2) & (rn ^ cmp_r)) < 0; }
                // 027e93b4 moveq r0, r4
                if (ctx.Z) { ctx.R0 = ctx.R4;}
                // 027e93b8 movne r0, r5
                if (!ctx.Z) { ctx.R0 = ctx.R5;}
                // 027e93bc lsl r1, r0, #0x10
                ctx.R1 = ctx.R0 << 16;
                // 027e93c0 mov r0, r6
                ctx.R0 = ctx.R6;
                // 027e93c8 lsr r1, r1, #0x10
                ctx.R1 >>= 16;
                // 027e93c4 mov r3, r4
                ctx.R3 = ctx.R4;
                // The lsr and the mov into R3 touch different registers, so their order does not
                // change R1=flag, R2=0, R3=1.
                Cycles += 22;
                // 027e93cc bl FUN_027e2cfc
                ctx.R14 = 0x027e93d0u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41849808u);
                Funcs.FUN_027E2CFC(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41849808u)) return;
                L_027e93d0:
                // 027e93d0 ldrh r1, [r0, #4]
                Cycles += 14;
                ctx.R1 = Halfword(ctx.R0 + 4);
                // 027e93d4 cmp r1, #0
                { var rn = ctx.R1; var sub_op2 = 0u; var cmp_r = rn - sub_op2; ctx.N = (int)cmp_r < 0; ctx.Z = cmp_r == 0; ctx.C = rn >= sub_op2; ctx.V = (int)((rn ^ sub_op2) & (rn ^ cmp_r)) < 0; }
                // 027e93d8 beq 0x027e93e8
                if (ctx.Z) { Cycles += 22; goto L_027e93e8; }
                // On success, the status and +4 are both 1. The code at 0x027E9490 then copies the
                // result's nonzero halfword into +6.
                Cycles += 40;
                // 027e93dc strh r4, [r7, #2]
                Mem.Write16(ctx.R7 + 2, (ushort)ctx.R4);
                // 027e93e0 strh r4, [r7, #4]
                Mem.Write16(ctx.R7 + 4, (ushort)ctx.R4);
                Cycles += 22;
                // 027e93e4 b 0x027e9490
                goto L_027e9490;
                // The word at pool+0x550 is read again here rather than reused from R9, so R8 gets
                // its current value after the call.
                L_027e93e8:
                Cycles += 32;
                // 027e93e8 ldr r0, [pc, #0xc8] :0x027e94b8
                ctx.R0 = Word(41850040u);
                // 027e93ec mov r2, #6
                ctx.R2 = 6u;
                // 027e93f0 ldr r8, [r0, #0x550]
                ctx.R8 = Word(ctx.R0 + 1360);
                // 027e93f4 add r0, r8, #0x8a
                ctx.R0 = ctx.R8 + 138;
                // 027e93f8 add r0, r0, #0x100
                ctx.R0 = ctx.R0 + 256;
                // 027e93fc add r1, r8, #0xa2
                ctx.R1 = ctx.R8 + 162;
                // The two adds give R8+0x18A, split in two because of the ARM immediate encoding
                // limits. The copy-style call receives R0=R8+0x18A, R1=R8+0xA2, R2=6.
                Cycles += 4;
                // 027e9400 bl FUN_037fe90c
                ctx.R14 = 0x027e9404u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41849860u);
                Funcs.FUN_037FE90C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41849860u)) return;
                // R6 still points to the buffer at sp+0x30, and that pointer is stored at R8+0xA8.
                // The halfword at +0xAC is set to 0 and the word at +0x18 is set to 1.
                L_027e9404:
                Cycles += 70;
                // 027e9404 str r6, [r8, #0xa8]
                Mem.Write32(ctx.R8 + 168, (uint)ctx.R6);
                // 027e9408 strh r5, [r8, #0xac]
                Mem.Write16(ctx.R8 + 172, (ushort)ctx.R5);
                // 027e940c str r4, [r8, #0x18]
                Mem.Write32(ctx.R8 + 24, (uint)ctx.R4);
                // 027e9410 mov r1, sp
                ctx.R1 = ctx.R13;
                // 027e9414 mov r0, r5
                ctx.R0 = ctx.R5;
                // 027e9418 mov r2, #0x30
                ctx.R2 = 48u;
                // Arguments 0, sp and 0x30 cover exactly the 48 bytes from sp up to the buffer at
                // sp+0x30.
                Cycles += 4;
                // 027e941c bl FUN_037fe7cc
                ctx.R14 = 0x027e9420u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41849888u);
                Funcs.FUN_037FE7CC(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41849888u)) return;
                L_027e9420:
                Cycles += 100;
                // 027e9420 mov r6, #6
                ctx.R6 = 6u;
                // 027e9424 strh r5, [sp]
                Mem.Write16(ctx.R13, (ushort)ctx.R5);
                // 027e9428 strh r5, [sp, #6]
                Mem.Write16(ctx.R13 + 6, (ushort)ctx.R5);
                // 027e942c add r0, r8, #0x100
                ctx.R0 = ctx.R8 + 256;
                // 027e9430 ldrh r0, [r0, #0xec]
                ctx.R0 = Halfword(ctx.R0 + 236);
                // 027e9434 mov r3, #0x14
                ctx.R3 = 20u;
                // 027e9438 cmp r0, #2
                { var rn = ctx.R0; var sub_op2 = 2u; var cmp_r = rn - sub_op2; ctx.N = (int)cmp_r < 0; ctx.Z = cmp_r == 0; ctx.C = rn >= sub_op2; ctx.V = (int)((rn ^ sub_op2) & (rn ^ cmp_r)) < 0; }
                // 027e943c add r0, r8, #0x8a
                ctx.R0 = ctx.R8 + 138;
                // 027e9440 movne r3, #0xa
                if (!ctx.Z) { ctx.R3 = 10u;}
                // 027e9444 add r1, sp, #0x18
                ctx.R1 = ctx.R13 + 24;
                // 027e9448 mov r2, r6
                ctx.R2 = ctx.R6;
                // 027e944c add r0, r0, #0x100
                ctx.R0 = ctx.R0 + 256;
                // 027e9450 strb r3, [sp, #0xe]
                Mem.Write8(ctx.R13 + 14, (byte)ctx.R3);
                // The comparison reads the halfword at R8+0x1EC. The add does not set flags, so
                // movne still sees the cmp result. The byte at sp+0xE becomes 20 when that
                // halfword equals 2, and 10 otherwise.
                Cycles += 4;
                // 027e9454 bl FUN_037fe90c
                ctx.R14 = 0x027e9458u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41849944u);
                Funcs.FUN_037FE90C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41849944u)) return;
                L_027e9458:
                // 027e9458 add r1, sp, #0x1e
                Cycles += 16;
                ctx.R1 = ctx.R13 + 30;
                // 027e945c mov r2, r6
                ctx.R2 = ctx.R6;
                // 027e9460 add r0, r8, #0xe0
                ctx.R0 = ctx.R8 + 224;
                // R6 was reused as the length 6, so the buffer address is rebuilt from SP just
                // below.
                Cycles += 4;
                // 027e9464 bl FUN_037fe90c
                ctx.R14 = 0x027e9468u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41849960u);
                Funcs.FUN_037FE90C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41849960u)) return;
                // The pointer to the sp+0x30 buffer is kept at sp+0x2C, just past the 48-byte
                // block that starts at sp. FUN_027E3130 receives R0 = the buffer and R1 = sp.
                L_027e9468:
                // 027e9468 add r0, sp, #0x30
                Cycles += 30;
                ctx.R0 = ctx.R13 + 48;
                // 027e946c str r0, [sp, #0x2c]
                Mem.Write32(ctx.R13 + 44, (uint)ctx.R0);
                // 027e9470 mov r1, sp
                ctx.R1 = ctx.R13;
                Cycles += 22;
                // 027e9474 bl FUN_027e3130
                ctx.R14 = 0x027e9478u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41849976u);
                Funcs.FUN_027E3130(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41849976u)) return;
                L_027e9478:
                // 027e9478 ldrh r1, [r0, #4]
                Cycles += 14;
                ctx.R1 = Halfword(ctx.R0 + 4);
                // 027e947c cmp r1, #0
                { var rn = ctx.R1; var sub_op2 = 0u; var cmp_r = rn - sub_op2; ctx.N = (int)cmp_r < 0; ctx.Z = cmp_r == 0; ctx.C = rn >= sub_op2; ctx.V = (int)((rn ^ sub_op2) & (rn ^ cmp_r)) < 0; }
                // 027e9480 beq 0x027e94a0
                if (ctx.Z) { Cycles += 22; goto L_027e94a0; }
                // This second success path uses 0x100 at +4 instead of 1, which tells it apart
                // from the FUN_027E2CFC path.
                Cycles += 40;
                // 027e9484 strh r4, [r7, #2]
                Mem.Write16(ctx.R7 + 2, (ushort)ctx.R4);
                // 027e9488 mov r1, #0x100
                ctx.R1 = 256u;
                // 027e948c strh r1, [r7, #4]
                Mem.Write16(ctx.R7 + 4, (ushort)ctx.R1);
                // Both entry paths arrive here with R0 still holding the pointer returned by the
                // last call. Its halfword at +4 is known to be nonzero and is copied into the
                // record at +6.
                L_027e9490:
                // 027e9490 ldrh r1, [r0, #4]
                Cycles += 32;
                ctx.R1 = Halfword(ctx.R0 + 4);
                // 027e9494 mov r0, r7
                ctx.R0 = ctx.R7;
                // 027e9498 strh r1, [r7, #6]
                Mem.Write16(ctx.R7 + 6, (ushort)ctx.R1);
                Cycles += 22;
                // 027e949c b 0x027e94a8
                goto L_027e94a8;
                // On failure, only status 0 is written; +4 and +6 are not touched.
                L_027e94a0:
                Cycles += 22;
                // 027e94a0 strh r5, [r7, #2]
                Mem.Write16(ctx.R7 + 2, (ushort)ctx.R5);
                // 027e94a4 mov r0, r7
                ctx.R0 = ctx.R7;
                // All paths reach the final call with R0 set to the record, which is R7 everywhere
                // except the path from 0x027E93A4. That path relies on R0 still holding the value
                // that FUN_038050B8 returned.
                L_027e94a8:
                // 027e94a8 bl FUN_0380506c
                Cycles += 4;
                Cycles += 4;
                ctx.R14 = 0x027e94acu;
                LibRecomp.ARM7.Recomp.PushActiveCall(41850028u);
                Funcs.FUN_0380506C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41850028u)) return;
                L_027e94ac:
                // 027e94ac add sp, sp, #0x230
                Cycles += 14;
                // This releases the 0x230 bytes of locals first, so that the pop reads the 32
                // bytes saved at entry.
                ctx.R13 += 560;
                // 027e94b0 pop {r3, r4, r5, r6, r7, r8, r9, pc}
                { var top = ctx.R13; ctx.R3 = Mem.Read32(top + 0); ctx.R4 = Mem.Read32(top + 4); ctx.R5 = Mem.Read32(top + 8); ctx.R6 = Mem.Read32(top + 12); ctx.R7 = Mem.Read32(top + 16); ctx.R8 = Mem.Read32(top + 20); ctx.R9 = Mem.Read32(top + 24); ctx.R14 = Mem.Read32(top + 28); Cycles -= SequentialSaving(top, 8); ctx.R13 = top + 32; }
                var ra_tail_027e94c0 = ctx.R14;
                Cycles += JumpCycles(ra_tail_027e94c0, (ra_tail_027e94c0 & 1u) != 0u);
                if ((ra_tail_027e94c0 & 0xfffffffeu) != __tailTarget) {
                    switch (ra_tail_027e94c0 & 0xfffffffeu) {
                        case 0x027e93a8u: goto L_027e93a8;
                        case 0x027e93e8u: goto L_027e93e8;
                        case 0x027e9490u: goto L_027e9490;
                        case 0x027e94a0u: goto L_027e94a0;
                        case 0x027e94a8u: goto L_027e94a8;
                    }
                    // This range covers 0x027E9362 through 0x027E94B7, which ends at the pool
                    // word.
                    if (((ra_tail_027e94c0 & 0xfffffffeu) - 0x027e9362u) < 0x156u) throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E9360", 0x027e94b4u, ra_tail_027e94c0);
                    var __tailLr = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, ra_tail_027e94c0);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, __tailLr, __tailTarget);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Sends a type 0x29 record with status 4. Only the first two halfwords are written,
            /// and R3 is pushed alongside LR.
            /// </summary>
            public static void FUN_027E94BC(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM7.Recomp.NoteEntry(41850044u);
                uint __tailTarget = ctx.R14 & 4294967294u;
                if (LibRecomp.ARM7.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41850052u)) { 
                        goto L_027e94c4; 
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41850072u)) { 
                        goto L_027e94d8; 
                    }
                }
                Cycles += 22;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41850044u);
                if (Cycles >= NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41850044u);
                // 027e94bc push {r3, lr}
                var value = ctx.R13;
                uint addr = (uint)(value - 8);
                Mem.Write32(addr, (uint)ctx.R3);
                Mem.Write32(addr + 4, (uint)ctx.R14);
                Cycles -= SequentialSaving(addr, 2);
                ctx.R13 = value - 8;
                Cycles += 4;
                // 027e94c0 bl FUN_038050b8
                ctx.R14 = 0x027e94c4u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41850052u);
                Funcs.FUN_038050B8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41850052u)) return;
                L_027e94c4:
                // 027e94c4 mov r1, #0x29
                Cycles += 48;
                ctx.R1 = 41u;
                // 027e94c8 strh r1, [r0]
                Mem.Write16(ctx.R0, (ushort)ctx.R1);
                // 027e94cc mov r1, #4
                ctx.R1 = 4u;
                // 027e94d0 strh r1, [r0, #2]
                Mem.Write16(ctx.R0 + 2, (ushort)ctx.R1);
                Cycles += 4;
                // 027e94d4 bl FUN_0380506c
                ctx.R14 = 0x027e94d8u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41850072u);
                Funcs.FUN_0380506C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41850072u)) return;
                L_027e94d8:
                // 027e94d8 pop {r3, pc}
                Cycles += 10;
                { var top = ctx.R13; ctx.R3 = Mem.Read32(top + 0); ctx.R14 = Mem.Read32(top + 4); Cycles -= SequentialSaving(top, 2); ctx.R13 = top + 8; }
                var ra_tail_027e94dc = ctx.R14;
                Cycles += JumpCycles(ra_tail_027e94dc, (ra_tail_027e94dc & 1u) != 0u);
                if ((ra_tail_027e94dc & 0xfffffffeu) != __tailTarget) {
                    // This covers 0x027E94BE through 0x027E94DF, which is 0x21 bytes inclusive.
                    if (((ra_tail_027e94dc & 0xfffffffeu) - 0x027e94beu) <= 0x21u) throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E94BC", 0x027e94dcu, ra_tail_027e94dc);
                    var __tailLr = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, ra_tail_027e94dc);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, __tailLr, __tailTarget);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

        }

    }
}
